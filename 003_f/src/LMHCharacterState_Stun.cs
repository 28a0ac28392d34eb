/*
 * Stun state: reports itself as stunned. On entry from any other state it switches to the looping
 * breath animation and a kinematic body, and re-entering from Stun changes nothing. OnTick is
 * empty, so leaving depends on outside commands.
 */
using UnityEngine;

public class LMHCharacterState_Stun : LMHCharacterState
{
	public LMHCharacterState_Stun()
	{
	}
	
	protected override void	initializeState()
	{
		m_characterStateType = eCharacterStateType.Stun;
	}
	
	public override void OnBegin(eCharacterStateType prevStateType)
	{
		if(prevStateType != eCharacterStateType.Stun)
		{
			getAnimation().SetAnimation(true, LMHCharacterAnimation.eAnimation.breath);
			getRigidbody2D().isKinematic = true;
		}
	}
	
	public override void OnEnd(eCharacterStateType nextStateType)
	{
	}
	
	public override bool IsStun()
	{
		return true;
	}
	
	public override void OnTick()
	{
	}
}
