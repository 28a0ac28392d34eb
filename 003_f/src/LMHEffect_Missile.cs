/*
 * Flies a missile sprite from the owner to its target at 800 units per second. Each frame it
 * re-aims at the target's current position, so it follows a moving target. A child sprite is
 * raised between the owner's and the target's body heights in proportion to the distance covered,
 * and it is rotated along the travel direction. On arrival it calls onFinishedEffect and hides the
 * sprite, then destroys itself once the launch sound ends. As an ILMHSpriteSort it sorts by local
 * y.
 */
using UnityEngine;

public class LMHEffect_Missile : LMHEffect, ILMHSpriteSort
{
	public SpriteRenderer m_SpriteRenderer;
	public AudioClip m_AudioClip_FireArrow;
	public AudioClip m_AudioClip_FireBall;
	public AudioClip m_AudioClip_IceDagger;
	public AudioClip m_AudioClip_StoneArrow;
	public AudioClip m_AudioClip_EnergyBolt;
	
	private AudioSource m_AudioSource;
	
	// Move
	private bool m_bFlying;
	/// <summary>
	/// Distance to the target at launch, used as the denominator of the height interpolation in
	/// setSpritePosition.
	/// </summary>
	private float m_fStartDist;
	
	private bool m_bCheckDestroy;
	
	
	private float m_fStartZ = 25.0f;
	private float m_fEndZ = 25.0f;
	
	
	protected override void initializeEffect_Sub()
	{
		// Without a parent maker, setup is skipped and m_bFlying and m_bCheckDestroy stay false,
		// so Update does nothing.
		if( null != m_parentEffectMaker )
		{
			// 초기화
			m_SpriteRenderer.sprite = findSprite( m_EffectData.m_SpriteName );
			m_SpriteRenderer.color = m_EffectData.m_SpriteColor;
			
			transform.localPosition = m_parentEffectMaker.IEM_GetOwnerCharacter().GetPosition();
			
			m_fStartZ = m_parentEffectMaker.IEM_GetOwnerCharacter().GetAnimation().GetBodyPos();
			m_fEndZ = m_TargetCharacter.GetAnimation().GetBodyPos();
			
			
			m_fStartDist = ( m_TargetCharacter.GetPosition() - transform.localPosition ).magnitude;
			
			setSpritePosition();
			
			m_AudioSource = gameObject.GetComponent<AudioSource>();
			m_AudioSource.volume = PASoundManager.Instance.GetBattleFxVol();
			
			// The clip is chosen by skill group id. Any other id plays no sound, so isPlaying is
			// false and destruction happens on the frame after arrival.
			if( 1 == m_parentEffectMaker.IEM_GetSkillData().m_GROUP_ID )
			{
				m_AudioSource.clip = m_AudioClip_FireArrow;
				m_AudioSource.Play();
			}
			else if( 2 == m_parentEffectMaker.IEM_GetSkillData().m_GROUP_ID )
			{
				m_AudioSource.clip = m_AudioClip_FireBall;
				m_AudioSource.Play();
			}
			else if( 3 == m_parentEffectMaker.IEM_GetSkillData().m_GROUP_ID )
			{
				m_AudioSource.clip = m_AudioClip_IceDagger;
				m_AudioSource.Play();
			}
			else if( 5 == m_parentEffectMaker.IEM_GetSkillData().m_GROUP_ID )
			{
				m_AudioSource.clip = m_AudioClip_StoneArrow;
				m_AudioSource.Play();
			}
			else if( 7 == m_parentEffectMaker.IEM_GetSkillData().m_GROUP_ID )
			{
				m_AudioSource.clip = m_AudioClip_EnergyBolt;
				m_AudioSource.Play();
			}
			
			
			m_bFlying = true;
			m_bCheckDestroy = false;
		}
	}
	
	private void setSpritePosition()
	{
		Vector3 vecPosition = transform.localPosition;
		
		float distance = ( m_TargetCharacter.GetPosition() - vecPosition ).magnitude;
		
		// The clamp stops a target that moved farther away than at launch from pushing the height
		// below the start value.
		if( distance > m_fStartDist )
		{
			distance = m_fStartDist;
		}
		
		
		// Example: with start height 20 and end height 40, at half the start distance height = 20
		// + 0.5 * 20 = 30.
		float height = m_fStartZ + ( 1 - distance / m_fStartDist ) * ( m_fEndZ - m_fStartZ );
		
			
		float fPerspectiveY = vecPosition.y * LMHBattle.m_fMapAspectRatio;
			
		// The offset cancels the root's own y and replaces it with the aspect-scaled y plus the
		// height. The root keeps ground coordinates while the sprite draws at its perspective
		// position.
		m_SpriteRenderer.transform.localPosition = new Vector3( 0, -vecPosition.y + fPerspectiveY + height, 0 );
	}
	
	public override Vector3 GetCollisionPosition()
	{
		return transform.localPosition;
	}
	
	void Update()
	{
		if( true == m_bFlying )
		{
			bool bCollided = false;
			
			Vector3 targetPosition = m_TargetCharacter.GetPosition();
			
			Vector3 direction = targetPosition - transform.localPosition;
			
			Vector3 directionNormal = direction.normalized;
			// Step length for this frame: 800 units per second along the current direction.
			Vector3 distPos = directionNormal * 800.0f * Time.deltaTime;
			Vector3 destPos;
			
			// When the step would reach or pass the target, the missile snaps onto it and counts
			// as collided instead of overshooting.
			if( distPos.sqrMagnitude >= direction.sqrMagnitude )
			{
				destPos = targetPosition;
				bCollided = true;
			}
			else
			{
				destPos = transform.localPosition + distPos;
			}
			
			transform.localPosition = destPos;
			
			setSpritePosition();
			
			m_SpriteRenderer.transform.localScale = Vector3.one;
			
			// 화살 방향 꺾이게...
			m_SpriteRenderer.transform.localEulerAngles = 
				new Vector3(0, 0, Mathf.Atan2(directionNormal.y * LMHBattle.m_fMapAspectRatio, directionNormal.x)*180/Mathf.PI);
			
			if( true == bCollided )
			{
				m_bFlying = false;
				
				onFinishedEffect();
				m_bCheckDestroy = true;
				
				// The sprite is hidden at once while the object lives on until the audio finishes.
				m_SpriteRenderer.gameObject.SetActive( false );
			}
		}
		else if( true == m_bCheckDestroy )
		{
			if( false == m_AudioSource.isPlaying )
			{
				DestroyEffect();
			}
		}
	}
	
	public void ISS_ChangeDepth( int nDepth )
	{
		if( null == m_SpriteRenderer )
		{
			Debug.LogError("ISS_ChangeDepth - m_SpriteRenderer == null :" + name);
		}
		// Each depth step spaces sorting orders by 10 above a base of 1000, e.g. depth 3 gives
		// 1030.
		m_SpriteRenderer.sortingOrder = 1000 + nDepth * 10;
	}
	
	public int ISS_CompareSortPositionTo( ILMHSpriteSort compareObj )
	{
		Vector3 vThisPos = transform.localPosition;
		
		// The compared object is cast to MonoBehaviour to read its transform, so sort partners
		// must be components. The result orders by ascending local y.
		Vector3 vComparePos = (compareObj as MonoBehaviour).transform.localPosition;
		
		return vThisPos.y.CompareTo( vComparePos.y );
	}
	
	public LMHBattle.eSpriteType ISS_GetSpriteType()
	{
		return LMHBattle.eSpriteType.Effect;
	}
	
	public bool ISS_IsIn_Bottom( Vector3 vecPos, float fCheckRadius )
	{
		// The missile reports no hit area for either query.
		return false;
	}
	
	public bool ISS_IsIn_Body( Vector3 vecPos, float fCheckRadius )
	{
		return false;
	}
}
