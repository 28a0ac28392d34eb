/*
 * Hit-reaction state: plays the one-shot damage animation and sound, reports itself as a stun, and
 * returns to waiting through CommandWait once the animation finishes.
 */
using UnityEngine;

public class LMHCharacterState_Damage : LMHCharacterState
{
	public LMHCharacterState_Damage()
	{
	}
	
	protected override void	initializeState()
	{
		m_characterStateType = eCharacterStateType.Damage;
	}
	
	public override void OnBegin(eCharacterStateType prevStateType)
	{
		getAnimation().SetAnimation(false, LMHCharacterAnimation.eAnimation.damage);
		getRigidbody2D().isKinematic = true;
		
		getCharacter().PlaySound_Damage();
	}
	
	public override void OnEnd(eCharacterStateType nextStateType)
	{
	}
	
	public override bool IsStun()
	{
		return true;
	}
	
	public override bool NeedToReceive_ShowDamageAnimation()
	{
		return true;
	}
		
	public override void OnTick()
	{
		if(getAnimation().IsFinished())
		{
			m_owner.CommandWait();
		}
	}
}
