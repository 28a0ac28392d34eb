/*
 * Models one skill slot of a character: its skill data, a cooldown counted down by OnTick, and the
 * live LMHSkillInstance objects it has started. UseSkill fires only at zero cooldown, while
 * ForceUseSkill skips that check. Either way an instance is kept until it reports back through
 * OnCompleteSkillInstance, and the cooldown restarts. For a player in boss mode, the boss UI
 * button is disabled on use and re-enabled when the cooldown runs out. InitializeSkill must run
 * first, since it creates the instance list.
 */
using System.Collections.Generic;
using UnityEngine;

public class LMHSkill
{
	private LMHCharacter								m_OwnerCharacter;
	private int											m_nSkillSlotIdx;
	private LMHDataTable_Skill.LMHSkillData				m_SkillData;
	private List<LMHSkillInstance>						m_listSkillInstance;
	
	private float										m_fCurrentCoolTime;
	
	public void InitializeSkill( LMHCharacter ownerCharacter, int nSkillSlotIdx, LMHDataTable_Skill.LMHSkillData skillData )
	{
		m_OwnerCharacter = ownerCharacter;
		m_nSkillSlotIdx = nSkillSlotIdx;
		m_SkillData = skillData;
		
		m_listSkillInstance = new List<LMHSkillInstance>();
		
		m_fCurrentCoolTime = 0f;
	}
	
	public void UseSkill( LMHCharacter targetCharacter )
	{
		if( 0f < m_fCurrentCoolTime )
		{
			return;
		}
		
		ForceUseSkill( targetCharacter );
	}
	
	public void ForceUseSkill( LMHCharacter targetCharacter )
	{
		LMHSkillInstance skillInstance = new LMHSkillInstance();
		
		if( true == skillInstance.StartSkillInstant( this, m_OwnerCharacter, targetCharacter ) )
		{
			m_listSkillInstance.Add( skillInstance );
		}
		
		// The cooldown restarts even when the instance failed to start.
		m_fCurrentCoolTime = m_SkillData.m_COOLTIME;
		
		if( true == m_OwnerCharacter.m_IsPlayer )
		{
			if( true == LMHBattle.Instance.IsInBossMode() )
			{
				LMHBattle.Instance.m_BattleUI_Boss.DisableSkillButton( m_nSkillSlotIdx );
			}
		}
	}
	
	
	public float GetCoolTime()
	{
		return m_fCurrentCoolTime;
	}

	public float GetCoolTimeRatio()
	{
		if( null == m_SkillData )
		{
			return 0f;
		}
		
		// The ratio is 1 right after use and 0 when ready; e.g. 2.5 left of 10 gives 0.25.
		return m_fCurrentCoolTime / m_SkillData.m_COOLTIME;
	}
	
	public void ResetCooltime()
	{
		m_fCurrentCoolTime = 0f;
	}
	
	public void OnTick( float fDeltaTime )
	{
		if( 0f < m_fCurrentCoolTime )
		{
			m_fCurrentCoolTime -= fDeltaTime;
			
			// Re-enabling runs only when the subtraction goes below zero; a value landing exactly
			// on 0 stops the countdown without reaching this branch.
			if( m_fCurrentCoolTime < 0 )
			{
				m_fCurrentCoolTime = 0f;
				
				if( true == m_OwnerCharacter.m_IsPlayer )
				{
					if( true == LMHBattle.Instance.IsInBossMode() )
					{
						LMHBattle.Instance.m_BattleUI_Boss.EnableSkillButton( m_nSkillSlotIdx );
					}
				}
			}
		}
	}
	
	public int DebugGetSkillInstanceCount()
	{
		return m_listSkillInstance.Count;
	}
	
	public void ChangeSkillData( LMHDataTable_Skill.LMHSkillData skillData )
	{
		m_SkillData = skillData;
	}
	
	public LMHDataTable_Skill.LMHSkillData GetSkillData()
	{
		return m_SkillData;
	}
	
	public void OnCompleteSkillInstance( LMHSkillInstance skillInstance )
	{
		bool removedResult = m_listSkillInstance.Remove( skillInstance );
	}
	
	public void ResetSkill()
	{
		// Reset destroys every instance directly, without the OnCompleteSkillInstance path, then
		// clears the list and the cooldown.
		foreach( LMHSkillInstance skillInstance in m_listSkillInstance )
		{
			skillInstance.DestroySkillInstance();
		}
		
		m_listSkillInstance.Clear();
		
		m_fCurrentCoolTime = 0f;
	}
}
