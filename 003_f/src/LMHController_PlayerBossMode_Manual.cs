/*
 * Touch-driven player controller for boss mode. A touch picks either an enemy to chase or a point
 * to walk to. A skill command switches to ChaseSkill, which afterwards either resumes attacking or
 * goes idle. With auto mode on, an idle character picks a target and attacks. None serves as the
 * idle state, and cursor and mark display is driven from here through the battle singleton.
 */
using UnityEngine;


public class LMHController_PlayerBossMode_Manual : LMHController
{
	/// <summary>
	/// The enemy under the current touch; cleared on touch release, on death, or when no mission is
	/// playing.
	/// </summary>
	private LMHCharacter m_TouchTargetCharacter;
	/// <summary>
	/// Set when a skill is ordered; decides whether ChaseSkill ends in ChaseAttack or in idle.
	/// </summary>
	private bool m_bWasInAttackStateBeforeUsingSkill;

	private bool m_bAutoMode;


	public override string GetControllername()
	{
		return "ManualPlayer";
	}

	protected override void initializeController()
	{
		makeControllerState(LMHControllerState.eControllerStateType.ManualWalk);
		makeControllerState(LMHControllerState.eControllerStateType.ChaseAttack);
		makeControllerState(LMHControllerState.eControllerStateType.ChaseSkill);

		GetCharacter().TargetCharacter = null;
		GetCharacter().CommandWait();

		m_TouchTargetCharacter = null;
		setCurrentState(LMHControllerState.eControllerStateType.None);
		m_bWasInAttackStateBeforeUsingSkill = false;

		m_bAutoMode = false;
	}
	/// <summary>
	/// Clears the on-screen marks and both target references held on the character.
	/// </summary>
	public override void DestroyController()
	{
		LMHBattle.Instance.HideMoveTargetMark();
		LMHBattle.Instance.HideCursor();
		GetCharacter().TargetCharacter = null;
		GetCharacter().LastTargetCharacter = null;
	}

	protected override void onTickAfterControllerState()
	{
		if (m_currentControllerStateType == LMHControllerState.eControllerStateType.ChaseAttack)
		{
			if (GetCharacter().IsAttackState() == false)
			{
				if (GetTargetCharacter() == null)
				{
					setCurrentState(LMHControllerState.eControllerStateType.None);
					GetCharacter().CommandWait();
				}
			}
		}
		else if (m_currentControllerStateType == LMHControllerState.eControllerStateType.ChaseSkill)
		{
			// When the skill finishes, attacking resumes only if a target existed before the skill
			// and one still exists. Otherwise the target is dropped and the character idles.
			if ((m_dictControllerState[m_currentControllerStateType] as LMHControllerState_ChaseSkill).IsSkillFinished())
			{
				if (GetTargetCharacter() != null)
				{
					if (m_bWasInAttackStateBeforeUsingSkill)
					{
						setCurrentState(LMHControllerState.eControllerStateType.ChaseAttack);
					}
					else
					{
						GetCharacter().TargetCharacter = null;
						setCurrentState(LMHControllerState.eControllerStateType.None);
						GetCharacter().CommandWait();
					}
				}
				else
				{
					setCurrentState(LMHControllerState.eControllerStateType.None);
					GetCharacter().CommandWait();
				}
			}
		}
		else
		{
			// Auto mode acts only on an idle, living character while a mission is playing. It
			// reuses the last target before searching for the nearest opponent, and enters
			// ChaseAttack whether or not a target was found.
			if (m_bAutoMode && (m_currentControllerStateType == LMHControllerState.eControllerStateType.None))
			{
				if (GetCharacter().IsAlive())
				{
					if (LMHBattle.Instance.m_BattleUI_Boss.IsMissionPlaying())
					{
						if (GetCharacter().TargetCharacter == null)
						{
							if (GetCharacter().LastTargetCharacter != null)
							{
								GetCharacter().TargetCharacter = GetCharacter().LastTargetCharacter;
							}
							else
							{
								GetCharacter().TargetCharacter = LMHBattle.Instance.FindNearOppositeChracter(GetCharacter());
							}
						}

						setCurrentState(LMHControllerState.eControllerStateType.ChaseAttack);
					}
				}
			}
		}
	}

	public override bool GetAutoMode()
	{
		return m_bAutoMode;
	}
	public override void SetAutoMode(bool bAutoMode)
	{
		m_bAutoMode = bAutoMode;
	}

	public override void ChangeTarget()
	{
		if (GetCharacter().IsAlive())
		{
			if (LMHBattle.Instance.m_BattleUI_Boss.IsMissionPlaying())
			{
				GetCharacter().TargetCharacter = LMHBattle.Instance.FindNearOppositeChracter(GetCharacter());
				// Avoids restarting ChaseAttack when already in it, since setCurrentState would
				// end it and begin it again.
				if (m_currentControllerStateType != LMHControllerState.eControllerStateType.ChaseAttack)
				{
					setCurrentState(LMHControllerState.eControllerStateType.ChaseAttack);
				}
			}
		}
	}

	protected override bool OnControllerEventBeforeState(LMHControllerEvent controllerEvent)
	{
		switch (controllerEvent.m_ControllerEventType)
		{
			case LMHControllerEvent.eControllerEventType.WalkFinished:
				if (m_currentControllerStateType == LMHControllerState.eControllerStateType.ManualWalk)
				{
					setCurrentState(LMHControllerState.eControllerStateType.None);
				}
				break;

			case LMHControllerEvent.eControllerEventType.Dead:
			case LMHControllerEvent.eControllerEventType.Hide:
				if (controllerEvent.m_arg_Character == GetCharacter())
				{
					setCurrentState(LMHControllerState.eControllerStateType.None);
				}
				else if (controllerEvent.m_arg_Character == GetTargetCharacter())
				{
					GetCharacter().TargetCharacter = null;
					LMHBattle.Instance.HideCursor();
				}

				// Checked separately so that a dead or hidden last target is forgotten even when
				// it is not the current target.
				if (controllerEvent.m_arg_Character == GetCharacter().LastTargetCharacter)
				{
					GetCharacter().LastTargetCharacter = null;
				}
				break;
		}

		return false;
	}

	public override void CommandTouch(LMHBattle.eTouchState touchState, Vector3 vecLocalPos)
	{
		// When the character is dead or no mission is playing, this hides the cursor and the move
		// mark and clears the touch target and selection mark.
		if (GetCharacter().IsDead())
		{
			LMHBattle.Instance.HideCursor();
			LMHBattle.Instance.HideMoveTargetMark();
			m_TouchTargetCharacter = null;
			LMHBattle.Instance.ShowSelectTargetMark(m_TouchTargetCharacter);
			return;
		}

		if (LMHBattle.Instance.m_BattleUI_Boss.IsMissionPlaying() == false)
		{
			LMHBattle.Instance.HideCursor();
			LMHBattle.Instance.HideMoveTargetMark();
			m_TouchTargetCharacter = null;
			LMHBattle.Instance.ShowSelectTargetMark(m_TouchTargetCharacter);
			return;
		}

		LMHCharacter prevTarget = m_TouchTargetCharacter;
		// The enemy lookup uses the raw touch point; the point is then adjusted to a free position
		// for the cursor and for any walk.
		LMHCharacter newTarget = LMHBattle.Instance.FindEnemyChracterAt(vecLocalPos);

		LMHBattle.Instance.FindNoBGObjectPosition(GetPosition(), GetCharacter().GetRadius(), ref vecLocalPos);

		// Case by case, the touch target ends as the enemy under the touch point, or null when
		// there is none.
		if (prevTarget == null)
		{
			if (newTarget != null)
			{
				m_TouchTargetCharacter = newTarget;
			}
		}
		else
		{
			if (newTarget != prevTarget)
			{
				if (newTarget != null)
				{
					m_TouchTargetCharacter = newTarget;
				}
				else
				{
					m_TouchTargetCharacter = null;
				}
			}
		}

		if (m_TouchTargetCharacter != null)
		{
			GetCharacter().TargetCharacter = m_TouchTargetCharacter;
			setCurrentState(LMHControllerState.eControllerStateType.ChaseAttack);
			LMHBattle.Instance.HideMoveTargetMark();
		}
		else
		{
			GetCharacter().TargetCharacter = null;
			// Walks only when the point is more than two radii away: with a radius of 20, a touch
			// 40 or less away leaves the state unchanged.
			if ((vecLocalPos - GetPosition()).magnitude > GetCharacter().GetRadius() * 2)
			{
				setCurrentState(LMHControllerState.eControllerStateType.ManualWalk);
				(m_dictControllerState[m_currentControllerStateType] as LMHControllerState_ManualWalk).SetMoveTarget(vecLocalPos);
			}
		}


		// Releasing clears the touch target only after it has been applied, so the selection mark
		// hides while the chase continues.
		if (touchState == LMHBattle.eTouchState.Up)
		{
			m_TouchTargetCharacter = null;
			LMHBattle.Instance.HideCursor();
		}
		else
		{
			LMHBattle.Instance.ShowCursor(vecLocalPos);
		}

		LMHBattle.Instance.ShowSelectTargetMark(m_TouchTargetCharacter);
	}

	public override void CommandUseSkill(int nSkillIdx)
	{
		if (GetCharacter().IsDead())
		{
			return;
		}

		// Ordering the skill already being chased is ignored; a different skill restarts
		// ChaseSkill.
		if (m_currentControllerStateType == LMHControllerState.eControllerStateType.ChaseSkill)
		{
			if ((m_dictControllerState[m_currentControllerStateType] as LMHControllerState_ChaseSkill).GetSkillIdx() == nSkillIdx)
			{
				return;
			}
		}

		// Self-targeted skills keep the current target and only record whether one existed. Other
		// skills take the nearest opponent when there is no last target, or else reuse the last
		// target when none is set. The flag is true only when both a current and a last target
		// exist.
		if (GetCharacter().GetSkill(nSkillIdx).GetSkillData().m_TARGET == LMHDataDefine.eSkillTarget.Self)
		{
			if (GetCharacter().TargetCharacter == null)
			{
				m_bWasInAttackStateBeforeUsingSkill = false;
			}
			else
			{
				m_bWasInAttackStateBeforeUsingSkill = true;
			}
		}
		else
		{
			if (GetCharacter().LastTargetCharacter == null)
			{
				GetCharacter().TargetCharacter = LMHBattle.Instance.FindNearOppositeChracter(GetCharacter());
				m_bWasInAttackStateBeforeUsingSkill = false;
			}
			else
			{
				if (GetCharacter().TargetCharacter == null)
				{
					GetCharacter().TargetCharacter = GetCharacter().LastTargetCharacter;
					m_bWasInAttackStateBeforeUsingSkill = false;
				}
				else
				{
					m_bWasInAttackStateBeforeUsingSkill = true;
				}
			}
		}

		// OnBeginChaseSkill must follow the switch, because the cast looks up the state by the new
		// current type.
		setCurrentState(LMHControllerState.eControllerStateType.ChaseSkill);

		(m_dictControllerState[m_currentControllerStateType] as LMHControllerState_ChaseSkill).OnBeginChaseSkill(nSkillIdx);
	}

	public override bool NeedToShowTargetMark()
	{
		return true;
	}

	public override LMHCharacter GetTouchTargetCharacter()
	{
		return m_TouchTargetCharacter;
	}
}
