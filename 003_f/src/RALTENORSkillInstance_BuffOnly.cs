using UnityEngine;

/// <summary>
/// 버프만 적용 시키는 Skill Instance
/// </summary>
public class RALTENORSkillInstance_BuffOnly : RALTENOREffect.ILMHEffectMaker
{
	public void StartSkillInstant( RALTENORCharacter targetCharacter, RALTENORDataDefine.cConditionData conditionData, uint uiEffect )
	{
		// The buff is rolled once; a probability of 1 always applies it.
		if( UnityEngine.Random.value <= conditionData.m_CONDITION_PROB )
		{
			// find buff..
			RALTENOREffect_Buff buffEffect = targetCharacter.FindBuffEffect( conditionData.m_CONDITION );
			
			if( null != buffEffect )
			{
				// reset시간한다.
				buffEffect.ResetBuffConditionValue( conditionData );
			}
			else
			{
				// 새로할당... 생성한다....
				buffEffect = RALTENOREffect.CreateEffectBuff( this, uiEffect, targetCharacter ) as RALTENOREffect_Buff;
				buffEffect.SetBuffConditionValue( conditionData );
			}
		}
	}
	
	// ILMHEffectMaker -------------------------------------------------------
	public RALTENORCharacter IEM_GetOwnerCharacter()
	{
		return null;
	}
	
	public RALTENORDataDefine.cConditionData IEM_GetConditionData()
	{
		return null;
	}
	
	public RALTENORDataTable_Skill.RALTENORSkillData IEM_GetSkillData()
	{
		return null;
	}
	
	public void IEM_OnCompleteEffect( RALTENOREffect completedEffect )
	{
	}
	
	// ------------------------------------------------------------ < Custom Effect...>  ---------------------------------------------------
	public void IEM_OnCompleteEffect_customEffect_MakeOnlyBurst( RALTENOREffect completedEffect )
	{
	}
	
	// Effect 완벽 완료 이후 처리.
	public void IEM_OnCompleteEffect_customEffect_Completed( RALTENOREffect completedEffect )
	{
	}
}
