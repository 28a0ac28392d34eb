/*
 * Runs a character's melee attack as one state of a state machine. OnTick counts down an attack
 * delay and, once it expires, starts the non-looping attack animation. UpdateAnimation deals the
 * hit when the animation reaches the damage event frame. The delay also decays in
 * OnTick_NotCurrentState, so the cooldown carries across state changes. Losing the target, or
 * finishing the animation, hands control back through CommandWait.
 */
using UnityEngine;

public class LMHCharacterState_Attack : LMHCharacterState
{
	/// <summary>
	/// Seconds left before the next attack animation may start. It is reloaded from
	/// CharacterStatus.GetAttackDelayTime when an attack starts, and by ResetAttackDelayTime.
	/// </summary>
	float m_fAttackDelayTime;
	bool m_bShowingAttackAnimation;
	int	m_nDamageEventFrame;
	int	m_nNumAttackFrames;
	
	public LMHCharacterState_Attack()
	{
	}
	
	protected override void	initializeState()
	{
		m_characterStateType = eCharacterStateType.Attack;
		// The first attackEventFrame entry marks the hit. Without one, the last attack frame is
		// used, so damage lands at the end of the swing.
		if(getAnimation().AnimationFramesExist(LMHCharacterAnimation.eAnimation.attackEventFrame))
		{
			m_nDamageEventFrame = getAnimation().GetAnimationFrames(LMHCharacterAnimation.eAnimation.attackEventFrame)[0];
		}
		else
		{
			int[] frame = getAnimation().GetAnimationFrames(LMHCharacterAnimation.eAnimation.attack);
			m_nDamageEventFrame = frame[frame.Length - 1];
		}
		// Frame count used in OnTick to fit the animation rate to the attack delay.
		m_nNumAttackFrames = getAnimation().GetAnimationFrames(LMHCharacterAnimation.eAnimation.attack).Length;
	}
	
	public override void OnBegin(eCharacterStateType prevStateType)
	{
		getRigidbody2D().isKinematic = true;
		m_bShowingAttackAnimation = false;
		// While still cooling down, idle on the looping breath animation; otherwise the first
		// OnTick starts the swing.
		if(m_fAttackDelayTime > 0f)
			getAnimation().SetAnimation(true, LMHCharacterAnimation.eAnimation.breath);
	}
	
	public override void OnEnd(eCharacterStateType nextStateType)
	{
	}

	public float GetAttackDelayTime()
	{
		return m_fAttackDelayTime;
	}
	
	public void ResetAttackDelayTime()
	{
		m_fAttackDelayTime = getCharacter().CharacterStatus.GetAttackDelayTime();
	}

	public override void OnTick_NotCurrentState()
	{
		if(m_fAttackDelayTime > 0f)
		{
			m_fAttackDelayTime -= Time.deltaTime;
			// Clamped so GetAttackDelayTime never reports a negative value while another state
			// runs.
			if(m_fAttackDelayTime < 0f)
			{
				m_fAttackDelayTime = 0f;
			}
		}
	}
	
	// Update when this state active
	public override void OnTick()
	{
		// Unlike the inactive tick, this decrement is not clamped; a negative value still counts
		// as expired below.
		m_fAttackDelayTime -= Time.deltaTime;
		if(getCharacter().TargetCharacter == null)
		{
			// Without a target the attack ends at once and the state returns to waiting.
			attackAnimationFinished();
			return;
		}
		
		// check delay time finished
		if(m_fAttackDelayTime <= 0f)
		{
			if(!m_bShowingAttackAnimation)
			{
				float fAttackDelayTime = getCharacter().CharacterStatus.GetAttackDelayTime();
				m_fAttackDelayTime = fAttackDelayTime;
				
				// The rate is frames divided by delay, so the swing fills the delay. For example,
				// 6 frames over 0.25 s gives 24, while 6 frames over 1 s gives 6 and is raised to
				// the floor of 12.
				float frameTime = m_nNumAttackFrames / m_fAttackDelayTime;
				if(frameTime < 12)
					frameTime = 12;
				getAnimation().SetAnimation(false, LMHCharacterAnimation.eAnimation.attack, frameTime);

				m_bShowingAttackAnimation = true;
				
				getCharacter().PlaySound_Attack();
				
				if(getCharacter().m_IsPlayer)
				{
					// Only the player in boss mode, with a usable weapon skill, rolls Random.value
					// against GetItemSkillProb to fire that skill alongside the swing.
					if(LMHBattle.Instance.IsInBossMode())
					{
						if(getCharacter().CanUseWeaponSkill())
						{
							float fProb = Random.value;
							if(fProb <= getCharacter().CharacterStatus.GetItemSkillProb())
							{
								getCharacter().CommandUseWeaponSkill();
							}
						}
					}	
				}
			}
			else if(m_bShowingAttackAnimation)
			{
				// attackAnimationFinished always returns true, so the return always follows once
				// the animation ends.
				if(getAnimation().IsFinished())
				if(attackAnimationFinished())
				{
					return;
				}
			}
		}
		else if(m_bShowingAttackAnimation)
		{
			// Same handling when the delay was reloaded but the swing is still playing.
			if(getAnimation().IsFinished())
			if(attackAnimationFinished())
			{
				return;
			}
		}
		else if(getAnimation().IsFinished())
		{
			getAnimation().SetAnimation(true, LMHCharacterAnimation.eAnimation.breath);
		}
	}
	
	void onDamageFrame()
	{
		if(m_owner.TargetCharacter != null)
		{
			bool bCritical;
			int nHealAmount;
			// The attacker's status yields raw damage, a critical flag and a heal amount. The
			// target's status then reduces that damage and reports any reflected damage. Damage,
			// heal and reflection are applied in that order.
			int nPowerDamage = m_owner.CharacterStatus.GetMeleeAttackDamage(m_owner.TargetCharacter, out bCritical, out nHealAmount);
			
			int nReflectDamage;
			LMHDamageText.eDamageReflectResist reflectResist;
			nPowerDamage = m_owner.TargetCharacter.CharacterStatus.CalcMeleeAttackDamage(nPowerDamage, out nReflectDamage, out reflectResist);

			m_owner.TargetCharacter.CommandDamage(m_owner, nPowerDamage, bCritical, reflectResist);

			if(nHealAmount > 0)
				m_owner.CommandHeal(nHealAmount);
			
			if(nReflectDamage > 0)
				m_owner.CommandDamage(m_owner.TargetCharacter, nReflectDamage, false, LMHDamageText.eDamageReflectResist.None);
		}
	}
	
	bool attackAnimationFinished()
	{
		m_owner.CommandWait();
		return true;
	}
	
	public bool IsAttackStateFinished()
	{
		// Finished only when there is no target and no swing is playing.
		return getCharacter().TargetCharacter == null && !IsShowingAttackAnimation();
	}
	
	public bool IsShowingAttackAnimation()
	{
		return m_bShowingAttackAnimation;
	}
	
	public override bool NeedToReceive_ShowDamageAnimation()
	{
		return true;
	}
	
	public override void ShowDamageAnimation()
	{
		// A hit never interrupts a swing; the damage animation and sound play only while idling
		// between attacks.
		if(!m_bShowingAttackAnimation)
		{
			getAnimation().SetAnimation(false, LMHCharacterAnimation.eAnimation.damage);
			getCharacter().PlaySound_Damage();
		}
	}
	
	public override void UpdateAnimation()
	{
		if(getCharacter().TargetCharacter != null)
		{
			m_owner.LookAt(getCharacter().TargetCharacter.GetPosition());
		
			if(!getAnimation().IsFinished())
			{
				// The hit fires whenever the current frame equals the event frame, checked only
				// while a target exists and the animation runs.
				if(getAnimation().GetCurrentFrame() == m_nDamageEventFrame)
				{
					onDamageFrame();
				}
			}
		}
	}
		
}
