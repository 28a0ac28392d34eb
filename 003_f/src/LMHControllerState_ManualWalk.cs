/*
 * Player-directed walking: SetMoveTarget stores a point, walks there at once and shows a target
 * marker. Each tick, when the character is back in Wait and not stunned, the walk to the same
 * point is reissued. Leaving for another state type hides the marker.
 */
using UnityEngine;

public class LMHControllerState_ManualWalk : LMHControllerState
{
	public Vector3 m_vecMoveTarget = Vector3.zero;
	
	public LMHControllerState_ManualWalk()
	{
	}
	
	public override string GetDebugMsg()
	{
		return "ManualWalk";
	}
	
	protected override void 		initializeState()
	{
		m_controllerStateType = eControllerStateType.ManualWalk;
	}
	
	// state를 진입할 때 호출
	public override void OnBegin(eControllerStateType prevState)
	{

	}
	
	// state를 벗어 날 때 호출
	public override void OnEnd(eControllerStateType nextState)
	{
		// Re-entering ManualWalk keeps the marker shown for the new target.
		if(nextState != eControllerStateType.ManualWalk)
			LMHBattle.Instance.HideMoveTargetMark();
	}
	
	public override void	OnTick()
	{
		if(getCharacter().IsInStunState())
			return;
		
		// Reissuing only from Wait avoids restarting a walk in progress, yet resumes it after
		// interruptions such as a hit.
		if(!getCharacter().IsWaitState())
			return;
		
		getCharacter().CommandWalkTo(m_vecMoveTarget);
	}
	
	public void	SetMoveTarget(Vector3 vecMoveTarget)
	{
		m_vecMoveTarget = vecMoveTarget;
		getCharacter().CommandWalkTo(m_vecMoveTarget);
		
		LMHBattle.Instance.ShowMoveTargetMark(m_vecMoveTarget);
	}
}
