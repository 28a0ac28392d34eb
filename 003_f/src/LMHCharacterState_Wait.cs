/*
 * Idle state: on entry from any other state it plays the looping breath animation and makes the
 * body kinematic. Re-entering Wait keeps the current animation, and its tick does nothing.
 */
using UnityEngine;

public class LMHCharacterState_Wait : LMHCharacterState
{
	public LMHCharacterState_Wait()
	{
	}
		
	protected override void	initializeState()
	{
		m_characterStateType = eCharacterStateType.Wait;
	}
	
	public override void OnBegin(eCharacterStateType prevStateType)
	{
		if(prevStateType != eCharacterStateType.Wait)
		{
			getAnimation().SetAnimation(true, LMHCharacterAnimation.eAnimation.breath);
			getRigidbody2D().isKinematic = true;
		}
	}
	
	public override void OnEnd(eCharacterStateType nextStateType)
	{
	}
	
	public override void OnTick()
	{
	}
}
