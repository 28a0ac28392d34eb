/*
 * Base for controller states. Initialize stores the owning controller and then calls the
 * subclass's initializeState. MakeControllerState is the factory that builds and initializes the
 * subclass for a given type. Subclasses reach the character and target through the controller and
 * implement the OnBegin, OnEnd and OnTick hooks.
 */
using UnityEngine;

public abstract class LMHControllerState
{
    public enum eControllerStateType
    {
		None = 0,
        Wander,
        ChaseAttack,
        ChaseSkill,
        ManualWalk
	}
	
	protected LMHController			m_owner;
	protected eControllerStateType	m_controllerStateType;
	
	protected LMHControllerState()
	{
	}
	
	protected LMHController	getController()
	{
		return m_owner;
	}
	
	protected LMHCharacter	getCharacter()
	{
		return m_owner.GetCharacter();	
	}
	
	protected LMHCharacter	getTargetCharacter()
	{
		return m_owner.GetTargetCharacter();	
	}
	
	/// <summary>
	/// This is a local position, in the same space as the walk targets issued by subclasses.
	/// </summary>
	protected Vector3 getPosition()
	{
		return getCharacter().transform.localPosition;
	}

	public virtual string GetDebugMsg()
	{
		return "(None)";
	}

	/// <summary>
	/// Must run before anything else, since every accessor goes through m_owner.
	/// </summary>
	public void Initialize(LMHController owner)
	{
		m_owner = owner;
		initializeState();
	}
	
	protected abstract void 		initializeState();

	public virtual void OnControllerEventState(LMHControllerEvent controllerEvent)
	{
	}
	
	public abstract void 		OnBegin(eControllerStateType prevState);
	public abstract void 		OnEnd(eControllerStateType nextState);
	
	public abstract void		OnTick();
	
	public static LMHControllerState MakeControllerState(LMHController owner, eControllerStateType stateType)
	{
		LMHControllerState controllerState = null;
		switch(stateType)
		{
		case eControllerStateType.Wander:
			controllerState = new LMHControllerState_Wander();
			break;
		case eControllerStateType.ChaseAttack:
			controllerState = new LMHControllerState_ChaseAttack();
			break;
		case eControllerStateType.ChaseSkill:
			controllerState = new LMHControllerState_ChaseSkill();
			break;
		case eControllerStateType.ManualWalk:
			controllerState = new LMHControllerState_ManualWalk();
			break;
		}
		// None, or any type without a case, yields null and is never initialized.
		if(controllerState != null)
			controllerState.Initialize(owner);
		
		return controllerState;
	}
}
