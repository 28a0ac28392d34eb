/*
 * Base for per-character state objects: the factory builds the subclass for a state type and binds
 * it to its owner, then the abstract begin, tick and end hooks carry the state's behaviour, with
 * begin and end told the neighbouring state types. Optional hooks default to doing nothing or
 * reporting false.
 */
using UnityEngine;

public abstract class LMHCharacterState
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

	/// <summary>
	/// Null until Initialize runs, so the helper getters below throw if called earlier.
	/// </summary>
	protected LMHCharacter m_owner = null;
	protected eCharacterStateType m_characterStateType = eCharacterStateType.None;

	protected abstract void initializeState();
	public abstract void OnBegin(eCharacterStateType prevStateType);
	public abstract void OnEnd(eCharacterStateType nextStateType);
	public abstract void OnTick();
	
	protected LMHCharacter getCharacter()
	{
		return m_owner;
	}
	
	protected LMHCharacterAnimation getAnimation()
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
	
	protected LMHController getController()
	{
		return m_owner.GetController();
	}
	
	public void Initialize(LMHCharacter owner)
	{
		// Owner is set first so subclass setup in initializeState can already reach the character
		// through the getters.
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
	
	public static LMHCharacterState MakeCharacterState(LMHCharacter owner, eCharacterStateType stateType)
	{
		LMHCharacterState state = null;
		
		switch(stateType)
		{
		case eCharacterStateType.Wait			: state = new LMHCharacterState_Wait(); 	break;
		case eCharacterStateType.Walk			: state = new LMHCharacterState_Walk(); 	break;
		case eCharacterStateType.Attack			: state = new LMHCharacterState_Attack(); 	break;
		case eCharacterStateType.Skill			: state = new LMHCharacterState_Skill(); 	break;
		case eCharacterStateType.Damage			: state = new LMHCharacterState_Damage(); 	break;
		case eCharacterStateType.Stun			: state = new LMHCharacterState_Stun(); 	break;
		case eCharacterStateType.Death			: state = new LMHCharacterState_Death(); 	break;
		}
		
		// None, or any unmapped value, leaves state null, so nothing is initialized and the caller
		// receives null.
		if(state != null)
			state.Initialize(owner);
		
		return state;			
	}
}
