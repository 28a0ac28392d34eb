/*
 * Applies a buff on its own to a target character. A random roll against the condition's
 * probability decides whether anything happens. If the target already has a buff for that
 * condition, its values are reset; otherwise a new buff effect is created with this object as its
 * maker. As a maker it has no owner, condition or skill data, and its completion callbacks do
 * nothing.
 */
using UnityEngine;

/// <summary>
/// 버프만 적용 시키는 Skill Instance
/// </summary>
public class LMHSkillInstance_BuffOnly : LMHEffect.ILMHEffectMaker
{
	public void StartSkillInstant( LMHCharacter targetCharacter, LMHDataDefine.cConditionData conditionData, uint uiEffect )
	{
		// Random.value lies in [0, 1] inclusive, so a probability of 0.3 passes about 30% of
		// rolls. A probability of 1 or more always passes.
		if( UnityEngine.Random.value <= conditionData.m_CONDITION_PROB )
		{
			// find buff..
			LMHEffect_Buff buffEffect = targetCharacter.FindBuffEffect( conditionData.m_CONDITION );
			
			// Only one buff per condition is kept on the target: a repeat refreshes the existing
			// one instead of stacking a second.
			if( null != buffEffect )
			{
				// reset시간한다.
				buffEffect.ResetBuffConditionValue( conditionData );
			}
			else
			{
				// 새로할당... 생성한다....
				buffEffect = LMHEffect.CreateEffectBuff( this, uiEffect, targetCharacter ) as LMHEffect_Buff;
				buffEffect.SetBuffConditionValue( conditionData );
			}
		}
	}
	
	// ILMHEffectMaker -------------------------------------------------------
	public LMHCharacter IEM_GetOwnerCharacter()
	{
		// The maker answers null for its owner here, and likewise for condition data and skill
		// data below.
		return null;
	}
	
	public LMHDataDefine.cConditionData IEM_GetConditionData()
	{
		return null;
	}
	
	public LMHDataTable_Skill.LMHSkillData IEM_GetSkillData()
	{
		return null;
	}
	
	/// <summary>
	/// Completion is not tracked, so nothing is released or counted when the buff ends.
	/// </summary>
	public void IEM_OnCompleteEffect( LMHEffect completedEffect )
	{
	}
	
	// ------------------------------------------------------------ < Custom Effect...>  ---------------------------------------------------
	public void IEM_OnCompleteEffect_customEffect_MakeOnlyBurst( LMHEffect completedEffect )
	{
	}
	
	// Effect 완벽 완료 이후 처리.
	public void IEM_OnCompleteEffect_customEffect_Completed( LMHEffect completedEffect )
	{
	}
}
