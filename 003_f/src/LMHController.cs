/*
 * Base for per-character controllers that each run a small state machine. Initialize binds the
 * owner, creates the state table and lets the subclass build its states and pick a starting one.
 * Each tick runs the current state first and then the subclass hook. Each event goes to the
 * subclass hook first and then, unless the hook returns true, on to the current state. A current
 * type of None means no state runs.
 */
using System.Collections.Generic;
using UnityEngine;


public abstract class LMHController
{
	protected LMHCharacter m_owner;

	/// <summary>
	/// Filled only through makeControllerState; indexing it with a type that was never added
	/// throws, so a subclass must make a state before it selects it.
	/// </summary>
	protected Dictionary<LMHControllerState.eControllerStateType, LMHControllerState> m_dictControllerState;
	protected LMHControllerState.eControllerStateType m_currentControllerStateType;

	public abstract string GetControllername();
	protected abstract void initializeController();
	protected abstract void onTickAfterControllerState();



	protected LMHController()
	{
	}

	public LMHCharacter GetCharacter()
	{
		return m_owner;
	}
	public LMHCharacter GetTargetCharacter()
	{
		return m_owner.TargetCharacter;
	}
	public Vector3 GetPosition()
	{
		return m_owner.transform.localPosition;
	}

	public LMHControllerState.eControllerStateType GetCurrentControllerStateType()
	{
		return m_currentControllerStateType;
	}
	public string GetControllerStateDebugMsg()
	{
		if (m_currentControllerStateType == LMHControllerState.eControllerStateType.None)
			return "None";

		return m_dictControllerState[m_currentControllerStateType].GetDebugMsg();
	}

	/// <summary>
	/// Must run before any tick or event, because the state table does not exist until here.
	/// </summary>
	public void Initialize(LMHCharacter owner)
	{
		m_owner = owner;
		m_dictControllerState = new Dictionary<LMHControllerState.eControllerStateType, LMHControllerState>();
		initializeController();
	}
    
	public virtual void DestroyController()
	{
	}

	public void OnTick()
	{
		if (m_currentControllerStateType != LMHControllerState.eControllerStateType.None)
			m_dictControllerState[m_currentControllerStateType].OnTick();

		onTickAfterControllerState();
	}

	public void OnControllerEvent(LMHControllerEvent controllerEvent)
	{
		// A true return consumes the event, so the current state never sees it.
		if (OnControllerEventBeforeState(controllerEvent) == false)
		{
			if (m_currentControllerStateType != LMHControllerState.eControllerStateType.None)
			{
				m_dictControllerState[m_currentControllerStateType].OnControllerEventState(controllerEvent);
			}
		}
	}

	protected virtual bool OnControllerEventBeforeState(LMHControllerEvent controllerEvent)
	{
		return false;
	}

	protected void makeControllerState(LMHControllerState.eControllerStateType stateType)
	{
		if (m_dictControllerState.ContainsKey(stateType) == false)
		{
			m_dictControllerState.Add(stateType, LMHControllerState.MakeControllerState(this, stateType));
		}
	}

	/// <summary>
	/// Ends the old state before switching and begins the new one afterwards, passing the new type
	/// to each. Selecting the current type again ends it and restarts it; selecting None only ends
	/// the old state.
	/// </summary>
	protected virtual void setCurrentState(LMHControllerState.eControllerStateType stateType)
	{
		if (m_currentControllerStateType != LMHControllerState.eControllerStateType.None)
		{
			m_dictControllerState[m_currentControllerStateType].OnEnd(stateType);
		}

		m_currentControllerStateType = stateType;

		if (m_currentControllerStateType != LMHControllerState.eControllerStateType.None)
		{
			m_dictControllerState[m_currentControllerStateType].OnBegin(stateType);
		}
	}

	public virtual void CommandTouch(LMHBattle.eTouchState touchState, Vector3 vecLocalPos)
	{
	}

	public virtual bool NeedToShowTargetMark()
	{
		return false;
	}

	public virtual LMHCharacter GetTouchTargetCharacter()
	{
		return null;
	}

	public virtual void CommandUseSkill(int nSkillIdx)
	{
	}

	public virtual bool GetAutoMode()
	{
		return false;
	}
	public virtual void SetAutoMode(bool bAutoMode)
	{
	}
	public virtual void ChangeTarget()
	{
	}
}
