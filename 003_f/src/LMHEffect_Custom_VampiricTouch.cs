/*
 * Plays a one-second aura aimed from the owner at the target and triggers the skill's burst
 * partway through. initializeEffect_Sub places the effect at the owner, rotates it toward the
 * target, hides both sprites, restarts the child tweeners and starts the sound. Update then
 * advances a timer, calls the parent maker's burst callback once when the timer crosses
 * m_fHitTime, and drives the sprite alpha curve. At one second it reports completion, and it
 * destroys itself only after the audio has stopped.
 */
using UnityEngine;

public class LMHEffect_Custom_VampiricTouch : LMHEffect
{
	public GameObject m_GO_RootForRotationZ;
	public SpriteRenderer m_SpriteRenderer_1;
	public SpriteRenderer m_SpriteRenderer_2;
	public AudioClip m_AudioClip;
	/// <summary>
	/// The burst fires only for values above 0 and at most 1, because the crossing test needs a
	/// previous time below it and the timer stops at 1.
	/// </summary>
	public float m_fHitTime = 0.8f;
	
	private AudioSource m_AudioSource;
	
	private bool m_bPlaying;
	
	private float m_fTime;
	
	private bool m_bCheckDestroy;
	
	private void Awake()
	{
		// UITweener을 켜져있는 것으로 보이니 초기화 해준다.
		foreach( UITweener obj in gameObject.GetComponentsInChildren<UITweener>() )
		{
			obj.enabled = false;
		}
	}
	
	public override Vector3 GetCollisionPosition()
	{
		return transform.localPosition;
	}
	
	protected override void initializeEffect_Sub()
	{
		Vector3 vInitPos = m_parentEffectMaker.IEM_GetOwnerCharacter().GetPosition();
		vInitPos.y *= LMHBattle.m_fMapAspectRatio;
		
		transform.localPosition = vInitPos;
		
		Vector3 vTargetPos = m_TargetCharacter.GetPosition();
		Vector3 direction = vTargetPos - m_parentEffectMaker.IEM_GetOwnerCharacter().GetPosition();
		
		// The angle comes from Atan2 with y scaled by the map ratio, converted to degrees and
		// shifted by -90. A target straight to the right (y = 0, x > 0) gives 0 - 90 = -90
		// degrees, and a target straight up gives 0.
		m_GO_RootForRotationZ.transform.localEulerAngles = new Vector3(0, 0, Mathf.Atan2(direction.y * LMHBattle.m_fMapAspectRatio, direction.x)*180/Mathf.PI - 90f);
		
		
		m_SpriteRenderer_1.sprite = findSprite( "aura_1" );
		m_SpriteRenderer_2.sprite = findSprite( "aura_2" );
		
		Color color = Color.white;
		// Alpha starts at 0, so nothing shows until the first Update begins the fade-in.
		color.a = 0;
		m_SpriteRenderer_1.color = color;
		m_SpriteRenderer_2.color = color;
		
		m_bPlaying = true;
		m_fTime = 0f;
		
		// Child tweeners are restarted from their first frame on every initialization, after Awake
		// disabled them.
		foreach( UITweener obj in gameObject.GetComponentsInChildren<UITweener>() )
		{
			obj.ResetToBeginning();
			obj.PlayForward();
		}
		
		m_AudioSource = gameObject.GetComponent<AudioSource>();
		m_AudioSource.volume = PASoundManager.Instance.GetBattleFxVol();
		m_AudioSource.clip = m_AudioClip;
		
		m_AudioSource.Play();
		
		m_bCheckDestroy = false;
	}
	
	private void Update()
	{
		if( true == m_bPlaying )
		{
			float lastTime = m_fTime;
			m_fTime += Time.deltaTime;
			
			// Comparing the previous and current time makes the burst fire exactly once, even when
			// one long frame jumps past m_fHitTime.
			if( lastTime < m_fHitTime && m_fHitTime <= m_fTime )
			{
				m_parentEffectMaker.IEM_OnCompleteEffect_customEffect_MakeOnlyBurst( this );
			}
			
			if( 1f <= m_fTime )
			{
				m_fTime = 1.0f;
				m_bPlaying = false;
				
				m_parentEffectMaker.IEM_OnCompleteEffect_customEffect_Completed( this );
				m_bCheckDestroy = true;
				
				m_SpriteRenderer_1.color = new Color( 1.0f, 1.0f, 1.0f, 0.0f );
				m_SpriteRenderer_2.color = new Color( 1.0f, 1.0f, 1.0f, 0.0f );
			}
			else
			{
				Color color = Color.white;
				color.a = 0f;
				
				if( m_fTime < 0.15f )			// Fade in 0.15
				{
					color.a = m_fTime / 0.15f;
				}
				else if( m_fTime < 0.4f )		// Show 0.25
				{
					color.a = 1f;
				}
				else if( m_fTime < 0.55f )		// Fade out 0.15
				{
					// Alpha falls from 1 at 0.4 s to 1 - 0.15 * 6 = 0.1 at 0.55 s.
					color.a = 1f - ( m_fTime - 0.4f ) * 6f;
				}
				else if( m_fTime < 1f )
				{
					// The faint tail goes from 0.1 at 0.55 s to about 0.1 - 0.45 * 0.2222 ≈ 0 at 1
					// s.
					color.a = 0.1f - ( m_fTime - 0.55f ) * 0.2222f;
				}
				
				m_SpriteRenderer_1.color = color;
				m_SpriteRenderer_2.color = color;
			}
		}
		else if( true == m_bCheckDestroy )
		{
			// Destruction waits for the clip to finish, so the sound is not cut off when the
			// visuals end.
			if( false == m_AudioSource.isPlaying )
			{
				DestroyEffect();
			}
		}
	}
}
