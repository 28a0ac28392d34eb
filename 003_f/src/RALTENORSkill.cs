using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One skill slot of a character: holds the cooldown and the live instances it has spawned.
/// </summary>
public class RALTENORSkill
{
	private RALTENORCharacter								m_OwnerCharacter;
	private int											m_nSkillSlotIdx;
	private RALTENORDataTable_Skill.RALTENORSkillData				m_SkillData;
	private List<RALTENORSkillInstance>						m_listSkillInstance;
	
	private float										m_fCurrentCoolTime;
	
	public void InitializeSkill( RALTENORCharacter ownerCharacter, int nSkillSlotIdx, RALTENORDataTable_Skill.RALTENORSkillData skillData )
	{
		m_OwnerCharacter = ownerCharacter;
		m_nSkillSlotIdx = nSkillSlotIdx;
		m_SkillData = skillData;
		
		m_listSkillInstance = new List<RALTENORSkillInstance>();
		
		m_fCurrentCoolTime = 0f;
	}
	
	public void UseSkill( RALTENORCharacter targetCharacter )
	{
		// Any positive cooldown blocks use; ForceUseSkill skips this check.
		if( 0f < m_fCurrentCoolTime )
		{
			return;
		}
		
		ForceUseSkill( targetCharacter );
	}
	
	public void ForceUseSkill( RALTENORCharacter targetCharacter )
	{
		RALTENORSkillInstance skillInstance = new RALTENORSkillInstance();
		
		// Instances that fail to start are not tracked, but the cooldown is still applied.
		if( true == skillInstance.StartSkillInstant( this, m_OwnerCharacter, targetCharacter ) )
		{
			m_listSkillInstance.Add( skillInstance );
		}
		
		m_fCurrentCoolTime = m_SkillData.m_COOLTIME;
		
		if( true == m_OwnerCharacter.m_IsPlayer )
		{
			if( true == RALTENORBattle.Instance.IsInBossMode() )
			{
				RALTENORBattle.Instance.m_BattleUI_Boss.DisableSkillButton( m_nSkillSlotIdx );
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
		
		// Yields 1 right after use and falls to 0; a zero m_COOLTIME gives a division by zero.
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
			
			// Button re-enabling happens only on the tick that crosses zero, not when
			// ResetCooltime zeroes it.
			if( m_fCurrentCoolTime < 0 )
			{
				m_fCurrentCoolTime = 0f;
				
				if( true == m_OwnerCharacter.m_IsPlayer )
				{
					if( true == RALTENORBattle.Instance.IsInBossMode() )
					{
						RALTENORBattle.Instance.m_BattleUI_Boss.EnableSkillButton( m_nSkillSlotIdx );
					}
				}
			}
		}
	}
	
	public int DebugGetSkillInstanceCount()
	{
		return m_listSkillInstance.Count;
	}
	
	public void ChangeSkillData( RALTENORDataTable_Skill.RALTENORSkillData skillData )
	{
		m_SkillData = skillData;
	}
	
	public RALTENORDataTable_Skill.RALTENORSkillData GetSkillData()
	{
		return m_SkillData;
	}
	
	public void OnCompleteSkillInstance( RALTENORSkillInstance skillInstance )
	{
		bool removedResult = m_listSkillInstance.Remove( skillInstance );
	}
	
	public void ResetSkill()
	{
		foreach( RALTENORSkillInstance skillInstance in m_listSkillInstance )
		{
			skillInstance.DestroySkillInstance();
		}
		
		m_listSkillInstance.Clear();
		
		m_fCurrentCoolTime = 0f;
	}
}
