/*
 * Carries out one cast of a skill. It either launches a missile effect at the target and bursts
 * where it lands, or bursts at once around the owner. MakeSkill_Burst chooses the hit characters
 * and creates burst effects, then computes damage: a random base, optional critical, elemental
 * weight and magic defence, then resist and reflect from the target's status. It also rolls
 * condition buffs. As the effect maker, it takes its effects' completion callbacks and tells the
 * owning LMHSkill it is finished once no missile and no bursts remain.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHSkillInstance : LMHEffect.ILMHEffectMaker
{
	private LMHSkill					m_Skill;
	private LMHCharacter				m_OwnerCharacter;
	private LMHCharacter				m_TargetCharacter;			// Missile일경우 TargetCharacter가 Hit결정.
	
	private LMHEffect					m_EffectMissile;
	
	private List<LMHEffect>				m_listEffectBurst = new List<LMHEffect>();
	
	
		
	public bool StartSkillInstant( LMHSkill skill, LMHCharacter ownerCharacter, LMHCharacter targetCharacter )
	{
		m_Skill = skill;
		m_OwnerCharacter = ownerCharacter;
		m_TargetCharacter = targetCharacter;
		

		// A positive missile id takes the missile path, which reports success whatever
		// CreateEffect returns.
		if( 0 < m_Skill.GetSkillData().m_EFFECT_MISSILE )
		{
			// make missile
			// make burst on ToutchCharacter
			makeSkill_Missile();
		}
		else
		{
			// Without a missile the burst is centred on the owner. It reports failure when no
			// burst effect was created, so LMHSkill does not keep this instance.
			MakeSkill_Burst( ownerCharacter.GetPosition() );	// 캐릭터에 그냥 타격
			
			if( 0 == m_listEffectBurst.Count )
			{
				return false;
			}
		}
		
		return true;
	}
	
	private void makeSkill_Missile()
	{
		m_EffectMissile = LMHEffect.CreateEffect( this, m_Skill.GetSkillData().m_EFFECT_MISSILE, m_TargetCharacter );
	}
	
	public void MakeSkill_Burst( Vector3 vSkillPosition )
	{
		List<LMHCharacter> targetListHeadshot = new List<LMHCharacter>();
		
		// Targets: Self hits the owner if alive, radius 0 or less hits the single target if alive,
		// and otherwise the battle search fills targetListHeadshot by ref.
		if( LMHDataDefine.eSkillTarget.Self == m_Skill.GetSkillData().m_TARGET )
		{
			if( true == m_OwnerCharacter.IsAlive() )
			{
				targetListHeadshot.Add( m_OwnerCharacter );
			}
		}
		else if( 0 >= m_Skill.GetSkillData().m_RADIUS )
		{
			if( true == m_TargetCharacter.IsAlive() )
			{
				targetListHeadshot.Add( m_TargetCharacter );
			}
		}
		else
		{
			List<LMHCharacter> listAttackedCharacters = LMHBattle.Instance.FindSkillAttackedChracterList
				( m_OwnerCharacter, vSkillPosition, m_Skill.GetSkillData().m_RADIUS, m_Skill.GetSkillData().m_MAXTARGET, ref targetListHeadshot );
		}
		
		
		// Hit 된 놈들에..
		foreach( LMHCharacter hittedCharacter in targetListHeadshot )
		{
			// Burst effects and damage happen only with a positive burst id; the condition
			// handling below runs either way.
			if( 0 < m_Skill.GetSkillData().m_EFFECT_BURST )
			{
				LMHEffect effectBurst = LMHEffect.CreateEffect( this, m_Skill.GetSkillData().m_EFFECT_BURST, hittedCharacter );
				if( null != effectBurst )
				{
					m_listEffectBurst.Add( effectBurst );
				}
				
				int nFinalDamage = m_Skill.GetSkillData().GetRandomDamage();
				
				if( 0 < nFinalDamage )
				{
					bool isCritical = false;
					
					if( LMHDataDefine.eCondition.SkillCritical == m_Skill.GetSkillData().m_Condition.m_CONDITION )
					{
						if( UnityEngine.Random.value <= m_Skill.GetSkillData().m_Condition.m_CONDITION_PROB )
						{
							isCritical = true;
							
							// A critical doubles the base damage before the elemental step.
							nFinalDamage *= 2;
						}
					}
					
					LMHDataDefine.eElemental skillElement = m_Skill.GetSkillData().m_ELEMENTAL;
					LMHDataDefine.eElemental targetElement = hittedCharacter.CharacterStatus.GetElementalType();
					
					// 속성 있을시 처리
					if( LMHDataDefine.eElemental.none != skillElement && LMHDataDefine.eElemental.none != targetElement )
					{
						// 기본
						float elementalWeight = 1f;
						
						switch( skillElement )
						{
						case LMHDataDefine.eElemental.fire:
							if( targetElement == LMHDataDefine.eElemental.water )
							{
								elementalWeight = 0.5f;
							}
							if( targetElement == LMHDataDefine.eElemental.earth )
							{
								elementalWeight = 1.5f;
							}
							break;
						case LMHDataDefine.eElemental.water:
							if( targetElement == LMHDataDefine.eElemental.wind )
							{
								elementalWeight = 0.5f;
							}
							if( targetElement == LMHDataDefine.eElemental.fire )
							{
								elementalWeight = 1.5f;
							}
							break;
						case LMHDataDefine.eElemental.earth:
							if( targetElement == LMHDataDefine.eElemental.fire )
							{
								elementalWeight = 0.5f;
							}
							if( targetElement == LMHDataDefine.eElemental.wind )
							{
								elementalWeight = 1.5f;
							}
							break;
						case LMHDataDefine.eElemental.wind:
							if( targetElement == LMHDataDefine.eElemental.earth )
							{
								elementalWeight = 0.5f;
							}
							if( targetElement == LMHDataDefine.eElemental.water )
							{
								elementalWeight = 1.5f;
							}
							break;
						}
						
						// Example: 100 fire damage against earth gives 150; minus magic defence 20
						// gives 130. Magic defence is subtracted only when both elements are set,
						// with a floor of 1.
						nFinalDamage = (int)( (float)nFinalDamage * elementalWeight );
						
						nFinalDamage -= hittedCharacter.CharacterStatus.GetMDef();
						
						if( nFinalDamage < 1 )
						{
							nFinalDamage = 1;
						}
					}
					
					// 저항 반사등
					int damageForReflect = 0;
					LMHDamageText.eDamageReflectResist damageReflectResist = LMHDamageText.eDamageReflectResist.None;
					
					// The status step may change the damage and report an amount to reflect back.
					nFinalDamage = hittedCharacter.CharacterStatus.CalcSkillAttackDamage( nFinalDamage, out damageForReflect, out damageReflectResist );
					
					hittedCharacter.CommandDamage( m_OwnerCharacter, nFinalDamage, isCritical, damageReflectResist );
					
					if( 0 < damageForReflect )
					{
						// Reflected damage hits the owner, credited to the owner's current
						// TargetCharacter.
						m_OwnerCharacter.CommandDamage( m_OwnerCharacter.TargetCharacter, damageForReflect, false, LMHDamageText.eDamageReflectResist.None );
					}
				}
			}
			
			// SkillCritical was already used in the damage step. Heal buffs the owner once per hit
			// character, and other conditions buff the hit character if it is still alive.
			if( LMHDataDefine.eCondition.None != m_Skill.GetSkillData().m_Condition.m_CONDITION )
			{
				if( LMHDataDefine.eCondition.SkillCritical != m_Skill.GetSkillData().m_Condition.m_CONDITION )
				{
					if( LMHDataDefine.eCondition.Heal == m_Skill.GetSkillData().m_Condition.m_CONDITION )
					{
						// 셀프 단작 버프..
						makeSkill_Buff( m_OwnerCharacter );
					}
					else if( true == hittedCharacter.IsAlive() )
					{
						makeSkill_Buff( hittedCharacter );
					}
				}
			}
		}
	}
	
	private void makeSkill_Buff( LMHCharacter targetCharacter )
	{
		// A new probability roll is made on each call; an existing buff of the same condition is
		// reset rather than stacked.
		if( UnityEngine.Random.value <= m_Skill.GetSkillData().m_Condition.m_CONDITION_PROB )
		{
			// find buff..
			LMHEffect_Buff buffEffect = targetCharacter.FindBuffEffect( m_Skill.GetSkillData().m_Condition.m_CONDITION );
			
			if( null != buffEffect )
			{
				// reset시간한다.
				buffEffect.ResetBuffConditionValue( m_Skill.GetSkillData().m_Condition );
				
			}
			else
			{
				// 새로할당... 생성한다....
				buffEffect = LMHEffect.CreateEffectBuff( this, m_Skill.GetSkillData().m_EFFECT_CONDITION, targetCharacter ) as LMHEffect_Buff;
				// The created effect is cast with as, so this needs CreateEffectBuff to return an
				// LMHEffect_Buff.
				buffEffect.SetBuffConditionValue( m_Skill.GetSkillData().m_Condition );
			}
		}
	}
	
	public void DestroySkillInstance()
	{
		// Destroying effects here does not notify the skill; LMHSkill.ResetSkill clears its own
		// list itself.
		if( null != m_EffectMissile )
		{
			m_EffectMissile.DestroyEffect();
			m_EffectMissile = null;
		}
		
		foreach( LMHEffect effectBurst in m_listEffectBurst )
		{
			effectBurst.DestroyEffect();
		}
		m_listEffectBurst.Clear();
	}
	
	// ILMHEffectMaker -------------------------------------------------------
	public LMHCharacter IEM_GetOwnerCharacter()
	{
		return m_OwnerCharacter;
	}
	
	public LMHDataDefine.cConditionData IEM_GetConditionData()
	{
		return m_Skill.GetSkillData().m_Condition;
	}
	
	public LMHDataTable_Skill.LMHSkillData IEM_GetSkillData()
	{
		return m_Skill.GetSkillData();
	}
	
	public void IEM_OnCompleteEffect( LMHEffect completedEffect )
	{
		// Missile arrival clears m_EffectMissile before bursting at its collision point, so the
		// completion check below can pass once the bursts finish.
		if( completedEffect == m_EffectMissile )
		{
			m_EffectMissile = null;
			
			MakeSkill_Burst( completedEffect.GetCollisionPosition() );
		}
		
		if( true == m_listEffectBurst.Contains( completedEffect ) )	// 리스트에 있으면
		{
			bool removeResult = m_listEffectBurst.Remove( completedEffect );
		}
		
		// 완전 종료가 되었는지 확인
		if( 0 == m_listEffectBurst.Count )
		{
			if( null == m_EffectMissile )
			{
				m_Skill.OnCompleteSkillInstance( this );
			}
		}
	}
	
	public void IEM_OnCompleteEffect_customEffect_MakeOnlyBurst( LMHEffect completedEffect )
	{
		// A custom effect can trigger bursts mid-flight without ending; the bursts it creates join
		// m_listEffectBurst.
		MakeSkill_Burst( completedEffect.GetCollisionPosition() );
	}
	
	public void IEM_OnCompleteEffect_customEffect_Completed( LMHEffect completedEffect )
	{
		// Clears m_EffectMissile without comparing it to completedEffect. If bursts remain, the
		// last one's IEM_OnCompleteEffect reports completion to the skill.
		m_EffectMissile = null;
		
		if( 0 == m_listEffectBurst.Count )
		{
			m_Skill.OnCompleteSkillInstance( this );
		}
	}
}
