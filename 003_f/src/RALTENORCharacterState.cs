using UnityEngine;

public abstract class RALTENORCharacterState
{
	public enum eCharacterStateType
	{
		None,
		Wait,
		Walk,
		Attack,
		Skill,
		Damage,
		Stun,
		Death
	}

	protected RALTENORCharacter m_owner = null;
	protected eCharacterStateType m_characterStateType = eCharacterStateType.None;

	protected abstract void initializeState();
	public abstract void OnBegin(eCharacterStateType prevStateType);
	public abstract void OnEnd(eCharacterStateType nextStateType);
	public abstract void OnTick();
	
	protected RALTENORCharacter getCharacter()
	{
		return m_owner;
	}
	
	protected RALTENORCharacterAnimation getAnimation()
	{
		return m_owner.GetAnimation();
	}
	
	protected Rigidbody2D getRigidbody2D()
	{
		return m_owner.rigidbody2D;
	}
	
	protected Vector3 getPosition()
	{
		return m_owner.transform.localPosition;
	}
	
	protected RALTENORController getController()
	{
		return m_owner.GetController();
	}
	
	public void Initialize(RALTENORCharacter owner)
	{
		m_owner = owner;
		initializeState();
	}

	public virtual void OnTick_NotCurrentState()
	{
		
	}
	
	public virtual void UpdateAnimation()
	{
		
	}

	public virtual void OnFixedTick()
	{
		
	}
	
	public virtual bool IsStun()
	{
		return false;
	}
	
	public virtual bool NeedToReceive_ShowDamageAnimation()
	{
		return false;
	}
	
	public virtual void ShowDamageAnimation()
	{
		
	}
	
	public static RALTENORCharacterState MakeCharacterState(RALTENORCharacter owner, eCharacterStateType stateType)
	{
		RALTENORCharacterState state = null;
		
		switch(stateType)
		{
		case eCharacterStateType.Wait			: state = new RALTENORCharacterState_Wait(); 	break;
		case eCharacterStateType.Walk			: state = new RALTENORCharacterState_Walk(); 	break;
		case eCharacterStateType.Attack			: state = new RALTENORCharacterState_Attack(); 	break;
		case eCharacterStateType.Skill			: state = new RALTENORCharacterState_Skill(); 	break;
		case eCharacterStateType.Damage			: state = new RALTENORCharacterState_Damage(); 	break;
		case eCharacterStateType.Stun			: state = new RALTENORCharacterState_Stun(); 	break;
		case eCharacterStateType.Death			: state = new RALTENORCharacterState_Death(); 	break;
		}
		
		if(state != null)
			state.Initialize(owner);
		
		return state;			
	}
}
