/*
 * Carries out one chosen skill. OnBeginChaseSkill sets the skill and enters Wait. Wait casts at
 * once for self-target skills; otherwise the state walks in until the target is within skill
 * range. The skill phase then waits for the character to leave its skill state and sets
 * m_bSkillFinished. In player boss mode, the boss UI is told when the chase begins and ends.
 */
using UnityEngine;

public class LMHControllerState_ChaseSkill : LMHControllerState
{
	enum	eChaseSkillState
	{
		None,
		Wait,
		chase,
		skill
	}
	
	eChaseSkillState	m_State;
	int					m_nSkillIdx;
	LMHDataTable_Skill.LMHSkillData	m_SkillData;
	
	bool				m_bSkillFinished;
	
	public LMHControllerState_ChaseSkill()
	{
	}
	
	public override string GetDebugMsg()
	{
		return "ChaseSkill " + m_State.ToString();
	}
	
	protected override void 		initializeState()
	{
		m_controllerStateType = eControllerStateType.ChaseSkill;
		
		m_State = eChaseSkillState.None;
	}
	
	// state를 진입할 때 호출
	public override void OnBegin(eControllerStateType prevState)
	{
		// The phase stays None, doing nothing, until OnBeginChaseSkill supplies a skill.
		m_State = eChaseSkillState.None;
		m_bSkillFinished = false;
	}
	
	// state를 벗어 날 때 호출
	public override void OnEnd(eControllerStateType nextState)
	{
		if(getCharacter().m_IsPlayer)
		{
			if(LMHBattle.Instance.IsInBossMode())
			{
				LMHBattle.Instance.m_BattleUI_Boss.OnEndPlayerChaseSkill(m_nSkillIdx);
			}
		}
		m_State = eChaseSkillState.None;
		m_nSkillIdx = 0;
		m_SkillData = null;
		// Marked finished so IsSkillFinished reads true after leaving this state.
		m_bSkillFinished = true;
	}
	
	public void	OnBeginChaseSkill(int nSkillIdx)
	{
		m_nSkillIdx = nSkillIdx;
		m_SkillData = getCharacter().GetSkill(nSkillIdx).GetSkillData();

		m_State = eChaseSkillState.Wait;
		
		if(getCharacter().m_IsPlayer)
		{
			if(LMHBattle.Instance.IsInBossMode())
			{
				LMHBattle.Instance.m_BattleUI_Boss.OnBeginPlayerChaseSkill(m_nSkillIdx);
			}
		}
	}
	
	void processWait()
	{
		// Self-target skills need no approach.
		if(m_SkillData.m_TARGET == LMHDataDefine.eSkillTarget.Self)
		{
			m_State = eChaseSkillState.skill;
			useSkill();
		}
		else
			m_State = eChaseSkillState.chase;
	}

	public bool IsSkillFinished()
	{
		return m_bSkillFinished;
	}
	
	public int	GetSkillIdx()
	{
		return m_nSkillIdx;
	}
	
	public override void	OnTick()
	{
		if(getCharacter().IsInStunState())
		{
			// After a stun the phase restarts from Wait, so the approach is re-evaluated.
			m_State = eChaseSkillState.Wait;
			return;
		}
		
		// Runs before the target check, so a self-target skill is cast even without a target.
		if(m_State == eChaseSkillState.Wait)
			processWait();
		
		if(getTargetCharacter() == null)
		{
			// 캐릭터가 날아가 버렸다면,
			if(!getCharacter().IsSkillState())
			{
				m_bSkillFinished = true;
				m_State = eChaseSkillState.None;
			}
			else
			{
				m_State = eChaseSkillState.skill;
			}
			return;
		}
		
		
		switch(m_State)
		{
		case eChaseSkillState.chase:
			if(getCharacter().IsDamageState())	// if in damage, do nothing
				return;
			if(doesNeedToChase())
			{
				getCharacter().CommandWalkTo(getTargetCharacter().GetPosition());
			}
			else
			{
				m_State = eChaseSkillState.skill;
				useSkill();
			}
			break;
		case eChaseSkillState.skill:
			// The skill counts as done once the character has left its skill state.
			if(!getCharacter().IsSkillState())
			{
				m_bSkillFinished = true;
				m_State = eChaseSkillState.None;
			}
			break;
		}
	}
	
	void	useSkill()
	{
		getCharacter().CommandUseSkill(m_nSkillIdx);
	}
	
	bool	doesNeedToChase()
	{
		// Reach is both radii plus the skill range in meters.
		float	fNeedToChaseRange =	getCharacter().GetRadius()+getTargetCharacter().GetRadius()+LMHBattle.m_OneMeter * m_SkillData.m_RANGE;	
		
		return (getTargetCharacter().GetPosition()-getPosition()).magnitude > fNeedToChaseRange;
	}	
}
