/*
 * Casting state: plays spell1 if the character has it, otherwise the attack animation. It calls
 * CommandUseSkill_Shot when the animation reaches its event frame, then returns to waiting once
 * the animation finishes. All of this work happens in UpdateAnimation, while OnTick is empty.
 */
using UnityEngine;

public class LMHCharacterState_Skill : LMHCharacterState
{
	LMHCharacterAnimation.eAnimation	m_SpellAnimation;
	int							m_nDamageEventFrame;
	
	public LMHCharacterState_Skill()
	{
	}
	
	protected override void	initializeState()
	{
		m_characterStateType = eCharacterStateType.Attack;
		LMHCharacterAnimation.eAnimation	animEventFrame;
		
		if(getAnimation().AnimationFramesExist(LMHCharacterAnimation.eAnimation.spell1))
		{
			m_SpellAnimation = LMHCharacterAnimation.eAnimation.spell1;
			animEventFrame = LMHCharacterAnimation.eAnimation.spell1EventFrame;
		}
		else
		{
			m_SpellAnimation = LMHCharacterAnimation.eAnimation.attack;
			animEventFrame = LMHCharacterAnimation.eAnimation.attackEventFrame;
		}
		// The event frame is the first entry of the matching event-frame animation; without one,
		// the last frame of the cast animation is used.
		if(getAnimation().AnimationFramesExist(animEventFrame))
		{
			m_nDamageEventFrame = getAnimation().GetAnimationFrames(animEventFrame)[0];
		}
		else
		{
			int[] frame = getAnimation().GetAnimationFrames(m_SpellAnimation);
			m_nDamageEventFrame = frame[frame.Length - 1];
		}
	}
	
	public override void OnBegin(eCharacterStateType prevStateType)
	{
		getRigidbody2D().isKinematic = true;
		getAnimation().SetAnimation(false, m_SpellAnimation);
	}
	
	public override void OnEnd(eCharacterStateType nextStateType)
	{
	}
	
	public override void OnTick()
	{
	}
	
	void onDamageFrame()
	{
		m_owner.CommandUseSkill_Shot();
	}
	
	public override bool NeedToReceive_ShowDamageAnimation()
	{
		return true;
	}
	
	/// <summary>
	/// Left empty, so hits never interrupt casting.
	/// </summary>
	public override void ShowDamageAnimation()
	{
	}
	
	public override void UpdateAnimation()
	{
		if(getCharacter().TargetCharacter != null)
		{
			m_owner.LookAt(getCharacter().TargetCharacter.GetPosition());
		}
	
		// Unlike the attack state, the shot fires even when there is no target.
		if(!getAnimation().IsFinished())
		{
			if(getAnimation().GetCurrentFrame() == m_nDamageEventFrame)
			{
				onDamageFrame();
			}
		}
		
		// Checked after the shot, so a final-frame event still fires before control returns to
		// Wait.
		if(getAnimation().IsFinished())
			m_owner.CommandWait();
	}
}
