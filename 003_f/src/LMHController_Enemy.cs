/*
 * AI for enemies. They wander until they are attacked or, in boss battles, until a one-second scan
 * finds a target; then they chase and attack until the target is gone. Clearing the target on
 * death or hide, and resetting the wander on respawn, arrive as events through the pre-state hook.
 */
using UnityEngine;


public class LMHController_Enemy : LMHController
{
	/// <summary>
	/// Scan countdown; every state change resets it to one second.
	/// </summary>
	private float m_fWanderCheckTime = 1.0f;

	public override string GetControllername()
	{
		return "AI";
	}

	protected override void initializeController()
	{
		makeControllerState(LMHControllerState.eControllerStateType.Wander);
		makeControllerState(LMHControllerState.eControllerStateType.ChaseAttack);

		GetCharacter().TargetCharacter = null;
		setCurrentState(LMHControllerState.eControllerStateType.Wander);
	}

	protected override void setCurrentState(LMHControllerState.eControllerStateType stateType)
	{
		base.setCurrentState(stateType);
		m_fWanderCheckTime = 1.0f;
	}

	protected override void onTickAfterControllerState()
	{
		if (m_currentControllerStateType == LMHControllerState.eControllerStateType.ChaseAttack)
		{
			// Falls back to wandering only once the current attack has ended and the target has
			// been cleared.
			if (GetCharacter().IsAttackState() == false)
			{
				if (GetTargetCharacter() == null)
				{
					setCurrentState(LMHControllerState.eControllerStateType.Wander);
				}
			}
		}
		else if (m_currentControllerStateType == LMHControllerState.eControllerStateType.Wander)
		{
			if (LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.Battle_Boss)
			{
				m_fWanderCheckTime -= Time.deltaTime;
				if (m_fWanderCheckTime <= 0.0f)
				{
					m_fWanderCheckTime = 1.0f;

					if (GetCharacter().TargetCharacter == null)
					{
						// Only a positive m_CHAOTIC value makes the enemy look for an opposing
						// character within its sight. Otherwise it falls through to the
						// FindFriendlyAttackedMonster check below.
						if (GetCharacter().CharacterStatus.EnemyData.m_CHAOTIC > 0)
						{
							GetCharacter().TargetCharacter = LMHBattle.Instance.FindNearOppositeChracter(GetCharacter(), GetCharacter().CharacterStatus.GetSight());
							if (GetCharacter().TargetCharacter != null)
							{
								setCurrentState(LMHControllerState.eControllerStateType.ChaseAttack);
							}
						}
					}

					if (GetCharacter().TargetCharacter == null)
					{
						GetCharacter().TargetCharacter = LMHBattle.Instance.FindFriendlyAttackedMonster(GetCharacter());
						if (GetCharacter().TargetCharacter != null)
						{
							setCurrentState(LMHControllerState.eControllerStateType.ChaseAttack);
						}
					}
				}
			}
		}
	}

	protected override bool OnControllerEventBeforeState(LMHControllerEvent controllerEvent)
	{
		switch (controllerEvent.m_ControllerEventType)
		{
			case LMHControllerEvent.eControllerEventType.AttackedBy:
				if (m_currentControllerStateType == LMHControllerState.eControllerStateType.Wander)
				{
					// Hidden or dead attackers are ignored, and only a wandering enemy reacts, so
					// an enemy that is already chasing keeps its target.
					if (controllerEvent.m_arg_Character.IsInHide() == false)
					{
						if (controllerEvent.m_arg_Character.IsAlive())
						{
							GetCharacter().TargetCharacter = controllerEvent.m_arg_Character;
							setCurrentState(LMHControllerState.eControllerStateType.ChaseAttack);
						}
					}
				}
				break;

			case LMHControllerEvent.eControllerEventType.Dead:
			case LMHControllerEvent.eControllerEventType.Hide:
				// The enemy's own death or hiding stops all states. The target's death or hiding
				// only clears the target, and the ChaseAttack tick then returns to wandering.
				if (controllerEvent.m_arg_Character == GetCharacter())
				{
					setCurrentState(LMHControllerState.eControllerStateType.None);
				}
				else if (controllerEvent.m_arg_Character == GetTargetCharacter())
				{
					GetCharacter().TargetCharacter = null;
				}
				break;

			case LMHControllerEvent.eControllerEventType.Respawn:
				// Switching to Wander first runs its OnBegin with the old origin; the origin is
				// reset to the respawn position afterwards.
				GetCharacter().TargetCharacter = null;
				setCurrentState(LMHControllerState.eControllerStateType.Wander);
				(m_dictControllerState[LMHControllerState.eControllerStateType.Wander] as LMHControllerState_Wander).ResetSpawnPosition();
				break;
		}

		return false;
	}
}
