/*
 * Drives an AI that closes in on one target and fights it. On a timer it may pick a random enemy
 * skill. In the chase or attack phase, choiceNext decides whether to flee at low HP, walk toward
 * the target or attack. m_nCurrentSkillIdx carries the chosen skill through doesNeedToChase and
 * doAttack, and is cleared to -1 once used or when the skill is on cooldown. Stun or a missing
 * target resets the phase to chase.
 */
using UnityEngine;

public class LMHControllerState_ChaseAttack : LMHControllerState
{
	eChaseAttackState	m_State;
	
	/// <summary>
	/// The enemy's FleeHp AI entry, or null when it has none or there is no enemy data.
	/// </summary>
	LMHDataTable_Enemy.LMHEnemyAI	m_AI_FleeHP;
	
	// SKILL 사용 여부 체크
	int		m_nCurrentSkillIdx = -1;	// 이 값이 -1 이면, 공격한다. 0 이상이면, 이 SkillIdx를 사용할 것을 결정함.
	/// <summary>
	/// Set only for enemies that have at least one skill.
	/// </summary>
	bool	m_bUseSkill;
	float	m_fSkillCheckTime;
	float	m_fSkillCheckTime_Current;
	
	public LMHControllerState_ChaseAttack()
	{
	}
	
	public override string GetDebugMsg()
	{
		if(getTargetCharacter() != null)
			return "GoFight " + m_State.ToString() + " -> "+getTargetCharacter().name;
		
		return "GoFight " + m_State.ToString();
	}

	protected override void 		initializeState()
	{
		m_controllerStateType = eControllerStateType.ChaseAttack;
		
		m_State = eChaseAttackState.None;
		
		if(getCharacter().CharacterStatus.EnemyData != null)
		{
			m_AI_FleeHP = getCharacter().CharacterStatus.EnemyData.FindAI(LMHDataDefine.eAI.FleeHp);
			
			if(getCharacter().CharacterStatus.EnemyData.m_SKILL.Length > 0)
			{
				m_bUseSkill = true;
				// The check interval equals one attack period; for example, ATK_SPD 2 gives 0.5 s.
				m_fSkillCheckTime = 1f/getCharacter().CharacterStatus.EnemyData.m_BaseData.m_ATK_SPD;
				m_fSkillCheckTime_Current = m_fSkillCheckTime;
			}
		}
	}
	
	enum	eChaseAttackState
	{
		None,
		chase,
		attack,
		flee
	}
	
	// state를 진입할 때 호출
	public override void OnBegin(eControllerStateType prevState)
	{
		m_State = eChaseAttackState.chase;
		m_nCurrentSkillIdx = -1;
		m_fSkillCheckTime_Current = m_fSkillCheckTime;
	}
	
	// state를 벗어 날 때 호출
	public override void OnEnd(eControllerStateType nextState)
	{
		m_State = eChaseAttackState.None;
	}
	
	public override void	OnTick()
	{
		if(getCharacter().IsInStunState())
		{
			m_State = eChaseAttackState.chase;
			return;
		}
		
		if(getTargetCharacter() == null)
		{
			m_State = eChaseAttackState.chase;
			return;
		}
		
		//SKILL
		if(m_bUseSkill)
		if(m_nCurrentSkillIdx < 0)
		{
			m_fSkillCheckTime_Current -= Time.deltaTime;
			if(m_fSkillCheckTime_Current <= 0f)
			{
				m_fSkillCheckTime_Current = m_fSkillCheckTime;
				choiceSkill();
			}
		}
		
		switch(m_State)
		{
		case eChaseAttackState.chase:
			// Hold off while the hit reaction plays.
			if(getCharacter().IsDamageState())	// if in damage, do nothing
				return;
			choiceNext();
			break;
		case eChaseAttackState.attack:
			// No new decision mid-swing or mid-cast; choiceNext runs once the action ends.
			if(getCharacter().IsShowingAttackAnimation())
				break;
			if(getCharacter().IsSkillState())
				break;
			choiceNext();
			break;
		case eChaseAttackState.flee:
			doFlee();
			break;
		}
	}
	
	void	choiceNext()
	{
		// FleeHP
		if(m_AI_FleeHP != null)
		if(getCharacter().CharacterStatus.GetPercentHP() <= m_AI_FleeHP.m_Value)
		{
			m_State = eChaseAttackState.flee;
			doFlee();
			return;
		}

		// 적에게 붙어야 하는가?		
		if(doesNeedToChase())
		{
			m_State = eChaseAttackState.chase;
			getCharacter().CommandWalkTo(getTargetCharacter().GetPosition());
			return;
		}

		// Already attacking or casting, so no command is reissued.
		if(getCharacter().IsAttackState())
			return;
		
		if(getCharacter().IsSkillState())
			return;
		
		m_State = eChaseAttackState.attack;
		doAttack();
	}
	
	void	choiceSkill()
	{
		// A skill on cooldown is discarded, falling back to a basic attack.
		m_nCurrentSkillIdx = getCharacter().CharacterStatus.EnemyData.ChoiceRandomSkilll();
		if(m_nCurrentSkillIdx >= 0)
		if(getCharacter().GetSkill(m_nCurrentSkillIdx).GetCoolTime() > 0f)
		{
			m_nCurrentSkillIdx = -1;	// cooltime 중이면, skill은 사용하지 않음.
		}
		//기본 공격일때에도, 공격딜레이를 reset해줌.
		if(m_nCurrentSkillIdx < 0 && m_State != eChaseAttackState.attack)
		{
			getCharacter().ResetAttackDelayTime();
		}
	}

	
	bool	doesNeedToChase()
	{
		float fNeedToChaseRange;
		
		if(m_nCurrentSkillIdx < 0)
		{
			// Basic-attack reach is both radii plus the range in meters. For example, radii 0.5
			// and 0.5 with range 2 and m_OneMeter 1 give 3.
			fNeedToChaseRange =	getCharacter().GetRadius()+getTargetCharacter().GetRadius()+LMHBattle.m_OneMeter * getCharacter().CharacterStatus.GetRange();
		}
		else 
		{
			uint skillIdx = getCharacter().CharacterStatus.EnemyData.m_SKILL[m_nCurrentSkillIdx].m_SkillID;
			LMHDataTable_Skill.LMHSkillData	skillData = LMHDataTableManager.Instance.SkillTable.GetSkillData(skillIdx);
			// The skill range is truncated to whole meters.
			int	chaseRange = (int)skillData.m_RANGE;
			
			// Skills not aimed at an enemy never require closing in.
			if(skillData.m_TARGET != LMHDataDefine.eSkillTarget.Enemy)
				return false;
				
			fNeedToChaseRange =	getCharacter().GetRadius()+getTargetCharacter().GetRadius()+LMHBattle.m_OneMeter * chaseRange;
		}
		
		
		return (getTargetCharacter().GetPosition()-getPosition()).magnitude > fNeedToChaseRange;
	}	
	
	void	doAttack()
	{
		if(m_nCurrentSkillIdx < 0)
		{
			getCharacter().CommandAttack(getTargetCharacter());
		}
		else 
		{
			// The skill and its shot are issued back to back, then the pending index is cleared so
			// the next choice starts fresh.
			getCharacter().CommandUseSkill(m_nCurrentSkillIdx);
			getCharacter().CommandUseSkill_Shot();
			m_nCurrentSkillIdx = -1;
		}
	}
	
	void	doFlee()
	{
		// Flight only happens within sight range. The walk target lies past the character, at
		// sight plus two meters from the target along the line from target to self.
		float	fNeedToChaseRange =	getCharacter().CharacterStatus.GetSight() * LMHBattle.m_OneMeter;
		float	fFromToDist = (getPosition()-getTargetCharacter().GetPosition()).magnitude;
		if(fFromToDist < fNeedToChaseRange)
		{
			Vector3	vecFromToDir = (getPosition() - getTargetCharacter().GetPosition()).normalized;
			Vector3	vecMoveTarget = getTargetCharacter().GetPosition() + vecFromToDir*(fNeedToChaseRange+2f*LMHBattle.m_OneMeter);
			
			getCharacter().CommandWalkTo(vecMoveTarget);
		}
	}
}
