/*
 * Controller for the player in normal mode. It stays in ChaseAttack, and whenever no attack is
 * running and the target is empty, it takes the nearest opposing character. A touch only shows a
 * refusal toast, and only on touch down.
 */
using UnityEngine;


public class LMHController_PlayerNormalMode : LMHController
{
	public override string GetControllername()
	{
		return "NormalPlayer";
	}

	protected override void initializeController()
	{
		makeControllerState(LMHControllerState.eControllerStateType.ChaseAttack);

		GetCharacter().TargetCharacter = null;
		setCurrentState(LMHControllerState.eControllerStateType.ChaseAttack);
	}
	protected override void onTickAfterControllerState()
	{
		if (GetCharacter().IsAttackState() == false)
		{
			if (GetCharacter().TargetCharacter == null)
			{
				GetCharacter().TargetCharacter = LMHBattle.Instance.FindNearOppositeChracter(GetCharacter());
			}
		}
	}
	protected override bool OnControllerEventBeforeState(LMHControllerEvent controllerEvent)
	{
		switch (controllerEvent.m_ControllerEventType)
		{
			case LMHControllerEvent.eControllerEventType.Dead:
			case LMHControllerEvent.eControllerEventType.Hide:
				// The character's own death or hiding is ignored here, so the state keeps running;
				// only losing the target clears it.
				if (controllerEvent.m_arg_Character == GetCharacter())
				{
				}
				else if (controllerEvent.m_arg_Character == GetTargetCharacter())
				{
					GetCharacter().TargetCharacter = null;
				}
				break;
		}

		return false;
	}

	public override void CommandTouch(LMHBattle.eTouchState touchState, Vector3 vecLocalPos)
	{
		if (touchState == LMHBattle.eTouchState.Down)
		{
			LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "Can_Not"), 190, 1, 0);
		}
	}
}
