/*
 * Animates a collected drop. It bounces and drifts at its drop point, then floats upward, fades
 * and destroys itself. StartGetItem must be called first; it picks the sprite, randomises motion
 * and activates the object. Until then FixedUpdate does nothing. FixedUpdate runs two phases
 * through m_nStep and m_fTime: a bounce phase and a rise-and-fade phase. Each phase drives m_fTime
 * from 0 to 1.
 */
using UnityEngine;

public class LMHGetItem : MonoBehaviour {

	public Sprite	m_Sprite_Tam;
	public Sprite	m_Sprite_Crystal;
	public Sprite	m_Sprite_Item;
	public Sprite[]	m_Sprite_ItemList;

	public enum eItemType { Tam, Crystal, Item }
	SpriteRenderer m_SpriteRenderer_Item;
	bool m_bStarted;
	float m_fTime;
	int m_nStep;

	Vector3 m_vecStartPos;
	float m_fFallSpeed = 10.0f;
	float m_fHeight;
	int m_nRemainBounce;
	float m_fWaitTimeMult = 0.5f;
	Vector3 m_vecSpeedXY = Vector3.zero;

	/// <summary>
	/// For the Item type, the sprite is the first list entry whose name ends in the ID plus ".png",
	/// e.g. "12.png". The generic item sprite is used when no entry matches.
	/// </summary>
	public void StartGetItem( eItemType itemType, uint uiItemNameID, GameObject goParent, Vector3 vecPos, float fHeight ) {
		m_vecStartPos = vecPos;
		m_fHeight = fHeight;
		m_fFallSpeed = Random.Range(8.0f, 12.0f);
		m_nRemainBounce = 3;
		m_fWaitTimeMult = Random.Range(0.8f, 1.0f );

		// Random horizontal drift of up to 40 units per second; z is cleared so the motion stays
		// in the XY plane.
		m_vecSpeedXY = Random.insideUnitSphere * 40.0f;
		m_vecSpeedXY.z = 0.0f;

		transform.parent = goParent.transform;
		transform.localScale = Vector3.one;
		// The object starts raised by fHeight, while m_vecStartPos stays at ground level and
		// m_fHeight tracks the height above it.
		vecPos.y += fHeight;
		transform.localPosition = vecPos;
		m_SpriteRenderer_Item = GetComponent<SpriteRenderer>();
		m_SpriteRenderer_Item.color = Color.white;
		switch ( itemType )
		{
			case eItemType.Tam:		m_SpriteRenderer_Item.sprite = m_Sprite_Tam;		break;
			case eItemType.Crystal:	m_SpriteRenderer_Item.sprite = m_Sprite_Crystal;	break;
			case eItemType.Item:
				string findItemNameID = string.Format("{0}.png", uiItemNameID );
				Sprite foundSprite = null;
				for ( int i = 0; i < m_Sprite_ItemList.Length; i++ )
				{
					if ( m_Sprite_ItemList[ i ].name.EndsWith( findItemNameID ) )
					{
						foundSprite = m_Sprite_ItemList[ i ];
						break;
					}
				}
				if ( foundSprite == null )
					foundSprite = m_Sprite_Item;
				m_SpriteRenderer_Item.sprite = foundSprite;
				break;
		}

		m_nStep = 0;
		m_fTime = 0;
		m_bStarted = true;

		gameObject.SetActive( true );
	}

	void FixedUpdate() {
		if ( !m_bStarted ) return;

		if ( m_nStep == 0 )
		{
			if ( m_fTime < 1.0f )
			{
				// With a rate of 0.8 to 1.0, the bounce phase lasts about 1 to 1.25 seconds.
				m_fTime += Time.deltaTime * m_fWaitTimeMult;
				if ( m_fTime >= 1.0f )
				{
					m_fTime = 0.0f;
					m_nStep = 1;
					process_Step2();
				}
				else
				{
					process_Step1();
				}
			}
		}
		else
		{
			if ( m_fTime < 1.0f )
			{
				// The rise phase advances at 1.5 per second, about 0.67 seconds, before the object
				// is destroyed.
				m_fTime += Time.deltaTime * 1.5f;
				if ( m_fTime >= 1.0f )
				{
					Destroy( gameObject );
					return;
				}
			}
			process_Step2();
		}
	}

	void process_Step1() {
		m_SpriteRenderer_Item.color = Color.white;
		if ( m_nRemainBounce > 0 )
		{
			// Height grows by the fall speed once per physics step, not scaled by time, while
			// gravity removes 80 per second from that speed.
			m_fHeight += m_fFallSpeed;
			m_fFallSpeed -= 80.0f * Time.deltaTime;
			m_vecStartPos += m_vecSpeedXY * Time.deltaTime;
			
			if ( m_fHeight < 0.0f )
			{
				m_fHeight = 0.0f;
				// Each ground hit reverses and halves the speed, e.g. -10 becomes 5. Once the
				// speed drops below 4 it is zeroed and one of the three bounces is used up. After
				// the third, the item stops moving.
				m_fFallSpeed *= -0.5f;
				if ( Mathf.Abs( m_fFallSpeed ) < 4.0f )
				{
					m_fFallSpeed = 0.0f;
					m_nRemainBounce--;
				}
			}
		}
		Vector3 vecActualPos = m_vecStartPos;
		vecActualPos.y += m_fHeight;
		transform.localPosition = vecActualPos;
	}

	void process_Step2() {
		Vector3 vecActualPos = m_vecStartPos;
		vecActualPos.y += 100.0f * m_fTime;
		gameObject.transform.localPosition = vecActualPos;
		if ( m_fTime < 0.5f )
		{
			m_SpriteRenderer_Item.color = Color.white;
		}
		else
		{
			Color resultColor = Color.white;
			// Alpha stays 1 until m_fTime reaches 0.5, then falls as 1 - sin(2(t-0.5)). At t=1
			// this is about 0.16, so the object is destroyed while still faintly visible.
			resultColor.a = 1.0f - Mathf.Sin((m_fTime - 0.5f) * 2.0f );
			m_SpriteRenderer_Item.color = resultColor;
		}
	}
}
