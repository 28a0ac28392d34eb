/*
 * Automatic player controller for boss mode. It enters ChaseAttack at start and leaves it, to
 * None, only when its own character dies or hides; losing the target just clears the target.
 */
using UnityEngine;


public class LMHController_PlayerBossMode_Auto : LMHController
{
	public override string GetControllername()
	{
		return "AutoPlayer";
	}

	protected override void initializeController()
	{
		makeControllerState(LMHControllerState.eControllerStateType.ChaseAttack);

		GetCharacter().TargetCharacter = null;
		setCurrentState(LMHControllerState.eControllerStateType.ChaseAttack);
	}

	protected override void onTickAfterControllerState()
	{
	}

	protected override bool OnControllerEventBeforeState(LMHControllerEvent controllerEvent)
	{
		switch (controllerEvent.m_ControllerEventType)
		{
			case LMHControllerEvent.eControllerEventType.Dead:
			case LMHControllerEvent.eControllerEventType.Hide:
				if (controllerEvent.m_arg_Character == GetCharacter())
				{
					setCurrentState(LMHControllerState.eControllerStateType.None);
				}
				else if (controllerEvent.m_arg_Character == GetTargetCharacter())
				{
					GetCharacter().TargetCharacter = null;
				}
				break;
		}

		return false;
	}

	/// <summary>
	/// Overrides the base default so the target mark is shown.
	/// </summary>
	public override bool NeedToShowTargetMark()
	{
		return true;
	}
}
