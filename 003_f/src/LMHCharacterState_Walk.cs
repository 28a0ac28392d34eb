/*
 * Walks the character toward the owner's MoveTarget in physics steps. Each OnFixedTick moves the
 * rigidbody by walk speed times deltaTime. The walk finishes by snapping to the target, commanding
 * Wait and sending WalkFinished to the controller. A sleeping rigidbody is reported as
 * PhysicsSleeping, and m_bActive limits movement to the span between OnBegin and OnEnd.
 */
using UnityEngine;

public class LMHCharacterState_Walk : LMHCharacterState
{
	bool	m_bActive;
	
	public LMHCharacterState_Walk()
	{
	}
		
	protected override void	initializeState()
	{
		m_characterStateType = eCharacterStateType.Walk;
	}
	
	public override void OnBegin(eCharacterStateType prevStateType)
	{
		if(prevStateType != eCharacterStateType.Walk)
		{
			getAnimation().SetAnimation(true, LMHCharacterAnimation.eAnimation.walk);
			// Of the character states shown, walking is the only one that makes the body
			// non-kinematic.
			getRigidbody2D().isKinematic = false;
		}
		
		m_bActive = true;
	}
	
	public override void OnEnd(eCharacterStateType nextStateType)
	{
		if(nextStateType != eCharacterStateType.Walk)
		{
			// Velocity is cleared so no physics drift remains after the walk.
			getRigidbody2D().velocity = Vector3.zero;
		}
		
		m_bActive = false;
	}
	
	Vector3 getMoveTarget()
	{
		return m_owner.MoveTarget;
	}
	
	float getWalkSpeed()
	{
		return m_owner.CharacterStatus.GetWalkSpeed();
	}
	
	public override void OnTick()
	{
	}
	
	void walkFinished(Vector2 vecMoveTarget)
	{
		getRigidbody2D().MovePosition(vecMoveTarget);
		m_owner.CommandWait();
		if(getController() != null)
		{
			LMHControllerEvent e = new LMHControllerEvent();
			e.m_ControllerEventType = LMHControllerEvent.eControllerEventType.WalkFinished;
			getController().OnControllerEvent(e);
		}
	}
	
	public override void OnFixedTick()
	{
		// MoveTarget is converted from the parent's local space into world space, the space
		// Rigidbody2D positions use.
		Vector2	vecMoveTarget = (Vector2)getCharacter().transform.parent.TransformPoint(getMoveTarget());
		
		if(m_bActive)
		if((getMoveTarget() - getPosition()).sqrMagnitude <= 1)
		{
			m_owner.LookAt(getMoveTarget());
			walkFinished(vecMoveTarget);
			return;
		}
		
		if(getRigidbody2D().IsSleeping())
		{
			Debug.Log("OnTick() physics sleeping : "+m_owner.name);
			if(getController() != null)
			{
				LMHControllerEvent e = new LMHControllerEvent();
				e.m_ControllerEventType = LMHControllerEvent.eControllerEventType.PhysicsSleeping;
				getController().OnControllerEvent(e);
			}
		}
		
		if(m_bActive)
		{
			Vector2	vecFromToDir = vecMoveTarget - getRigidbody2D().position;
			Vector2	vecFromToNormalDir = vecFromToDir.normalized;
			Vector2	vecMoveStep = vecFromToNormalDir*getWalkSpeed()*Time.deltaTime;
			
			m_owner.LookAt(getMoveTarget());
			
			// If this step would reach or pass the target, snap to it instead of overshooting. For
			// example, speed 5 with deltaTime 0.02 gives a step of 0.1, which passes a remaining
			// 0.05.
			if(vecMoveStep.sqrMagnitude >= vecFromToDir.sqrMagnitude)
			{
				walkFinished(vecMoveTarget);
				return;
			}
			
			Vector2	vTarget = getRigidbody2D().position + vecMoveStep;
			
			getRigidbody2D().MovePosition(vTarget);
		}
	}
}
