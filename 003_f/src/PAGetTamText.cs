/*
 * Shows a number as a row of digit sprites that tween in position and alpha, then destroys its
 * GameObject when the tween finishes.
 */
using UnityEngine;

public class PAGetTamText : MonoBehaviour 
{

	public UISprite[]			m_UISprite_GetTam;
	public TweenPosition		m_TweenPosition_GetTam;
	public TweenAlpha			m_TweenAlpha_GetTam;
	
	bool						m_bStarted;
	// Use this for initialization
	void Start () 
	{
		// Hides the object on Start unless Show already ran, since Show can run before Start.
		if(m_bStarted == false)
		{			
			gameObject.SetActive(false);
		}
	}
	
	public void	Show(int nValue)
	{
		m_bStarted			= true;

		gameObject.SetActive(true);
		
		m_TweenPosition_GetTam.ResetToBeginning();		
		m_TweenPosition_GetTam.PlayForward();
		m_TweenAlpha_GetTam.ResetToBeginning();
		m_TweenAlpha_GetTam.PlayForward();
		
		string	stringValue		= string.Format("{0}", nValue);
		int		lengthValue		= stringValue.Length;
		
		// Slot 0 shows the last digit and each next slot the digit before it, so for 305 the slots
		// get 5, 0 and 3. Extra slots are hidden, and a number longer than the slots shows only
		// its lowest digits. Each slot after the first is offset left by the previous sprite's
		// pixel-perfect width.
		for(int count = 0; count < m_UISprite_GetTam.Length; ++count)
		{
			if(count < lengthValue)
			{
				m_UISprite_GetTam[count].alpha			= 1;
				m_UISprite_GetTam[count].spriteName		= "Get_Tam_" + stringValue.Substring(lengthValue - count - 1, 1);
				
				m_UISprite_GetTam[count].MakePixelPerfect();
				
				if(count > 0)
				{
					Vector3	position					= Vector3.zero;
					position.x							= -m_UISprite_GetTam[count - 1].width;
					m_UISprite_GetTam[count].transform.localPosition	= position;
				}
			}
			else
			{
				m_UISprite_GetTam[count].alpha			= 0;
			}
		}
	}
	
	public void	OnTweenFinished()
	{
		Destroy(gameObject);
	}
}
