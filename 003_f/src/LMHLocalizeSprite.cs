/*
 * During play mode, assigns the named localized sprite from the asset bundle manager to this
 * object's UI2DSprite, retrying each frame until the lookup succeeds.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LMHLocalizeSprite : MonoBehaviour
{
	public string m_StringLocalizeSpriteName = string.Empty;

	public bool m_MakePixelPerfect;

	bool m_bInitialized;

	void Update()
	{
		if( !m_bInitialized )
		{
			if( Application.isPlaying )
			{
				Sprite sprite = LMHAssetBundleManager.Instance.FindLocalizationSprite(m_StringLocalizeSpriteName);
				if( sprite != null )
				{
					UI2DSprite uiSprite = gameObject.GetComponent<UI2DSprite>();
					if( null != uiSprite )
					{
						uiSprite.sprite2D = sprite;
						
						if( m_MakePixelPerfect )
						{
							uiSprite.MakePixelPerfect();
						}
						
					}
					
					
					// Set even when no UI2DSprite exists, so lookups stop after the first hit.
					m_bInitialized = true;

				}
				
			}
		}
	}
}
