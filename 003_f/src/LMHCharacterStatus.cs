/*
 * Holds a character's combat numbers and derives its fighting stats from them. A player or an
 * enemy is set up by one of the two Initialize methods, which load base data from the tables; for
 * a player, SetPlayerPassiveSkillAndWeaponStatus then adds levelled passive skills and the
 * equipped weapon. The getters recompute on each call from base values, passive values, active
 * buffs and the fever flag. The damage methods combine these with random rolls, criticals,
 * defense, resist, reflect and absorb. SetHP and AddHP keep HP between 0 and the maximum and
 * refresh the player's boss-mode HP gauge.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHCharacterStatus
{
	LMHCharacter						m_Owner;

	//Playerの場合の移動速度や攻撃速度などの基礎数値
	LMHCharacterBaseData				m_CharacterStatus_Base;
	//パッシブスキルによる能力UP
	LMHCharacterBaseData				m_CharacterStatus_PassiveSkill;
	//Enemyの場合のData
	LMHDataTable_Enemy.LMHEnemyData		m_EnemyData;
	//Weapon
	dranotra.ItemInfo						m_ArcaItemInfoWeapon;
	LMHDataTable_Item.LMHItemData		m_TableItemData;
	LMHDataDefine.cConditionData		m_WeaponConditionData;
	//アイテムスキルの発動確率を保持
	float								m_fItemSkillProb;


	/// <summary>
	/// Placeholder only: both Initialize methods overwrite it.
	/// </summary>
	int									m_nHP = 100;

	List<LMHEffect>						m_listEffect_Burst = new List<LMHEffect>();
	List<LMHEffect_Buff>				m_listEffect_Buff = new List<LMHEffect_Buff>();
	
	/// <summary>
	/// While set, attack rate and walk speed are multiplied by 1.5.
	/// </summary>
	bool								m_bFever;
	
	/// <summary>
	/// Passive attack speed captured before the weapon's bonus is added. GetPlayerStat uses it so
	/// that a different item's bonus can be applied without counting the equipped weapon's bonus
	/// twice.
	/// </summary>
	float								m_fPassiveAtkSpdExceptWeapon = 1.0f;
		
	
	public LMHDataTable_Enemy.LMHEnemyData EnemyData
	{
		get {
			return m_EnemyData;
		}
	}
	
	
	public uint BossGroup { get; set; }
	
	
	public LMHCharacterStatus()
	{
	
	}

	public void InitializePlayer(LMHCharacter owner)
	{
		m_Owner = owner;
		// m_EnemyData stays null for a player. As a result GetElementalType returns none and the
		// resist and reflect methods pass damage through unchanged.
		m_CharacterStatus_Base = LMHDataTableManager.Instance.PlayerTable.GetPlayerData(1).m_BaseData;	//unsigned	IDはとりあえず１
		m_CharacterStatus_PassiveSkill = new LMHCharacterBaseData();
		
		// HP is set directly here, so no gauge refresh happens at this point.
		m_nHP = m_CharacterStatus_Base.m_HP;
		
		BossGroup = 0;
		
		m_bFever = false;
		
	}

	public void InitializeEnemy(LMHCharacter owner, uint uiEnemyID)
	{
		// The owner must be assigned before SetHPToMaxHP, because setHPGauge reads m_Owner.
		m_Owner = owner;
		m_EnemyData = LMHDataTableManager.Instance.EnemyTable.GetEnemyData(uiEnemyID);		
		m_CharacterStatus_Base = m_EnemyData.m_BaseData;
		m_CharacterStatus_PassiveSkill = new LMHCharacterBaseData();
		
		SetHPToMaxHP();
		
		BossGroup = 0;
		
		m_bFever = false;
	}

	public void SetPlayerPassiveSkillAndWeaponStatus()
	{
	
		//パッシブスキルProperty
		List<LMHGameData_Skill.cSkillGroup> skills = PAGameDataManager.instance.GetCurrentAccount().GetSkillGroups();
		// Values are cleared first and then assigned, not added. If two levelled passive skills
		// share a condition, the one listed last wins.
		m_CharacterStatus_PassiveSkill.ClearValues();
		
		foreach (LMHGameData_Skill.cSkillGroup skill in skills)
		{
			// Unlearned skills (level 0) and skills of any type other than Passive contribute
			// nothing.
			if (skill.m_nCurrentLevel > 0)			
			{
			
		
			
				switch(skill.m_SkillData.m_TYPE)
				{
				
				case LMHDataDefine.eSkillType.Passive:
				
					switch (skill.m_SkillData.m_Condition.m_CONDITION)
					{					
					case LMHDataDefine.eCondition.MaxHP:
						m_CharacterStatus_PassiveSkill.m_HP = (int)skill.m_SkillData.m_Condition.m_CONDITION_VALUE;
						break;
					case LMHDataDefine.eCondition.AttackDamage:
						m_CharacterStatus_PassiveSkill.m_ATK_DMG = (int)skill.m_SkillData.m_Condition.m_CONDITION_VALUE;
						break;
					case LMHDataDefine.eCondition.Defense:
						m_CharacterStatus_PassiveSkill.m_DEF = (int)skill.m_SkillData.m_Condition.m_CONDITION_VALUE;
						break;
					case LMHDataDefine.eCondition.AttackSpeed:
						m_CharacterStatus_PassiveSkill.m_ATK_SPD = skill.m_SkillData.m_Condition.m_CONDITION_VALUE;
						break;
					case LMHDataDefine.eCondition.MoveSpeed:
						m_CharacterStatus_PassiveSkill.m_MOV_SPD = skill.m_SkillData.m_Condition.m_CONDITION_VALUE;
						break;
					case LMHDataDefine.eCondition.AttackDamageDown:
						break;
					
					}
	
					if (m_Owner.m_IsPlayer)
					{
						//パッシブスキルアイコン表示
						if (LMHBattle.Instance.IsInBossMode())
						{
							LMHBattle.Instance.m_BattleUI_Boss.m_BuffIconManager.AddPassiveBuffIcon(skill.m_SkillData.m_Condition.m_CONDITION);
						}
					}
					
					break;
				
				}
			}
		}
		
		// Taken before the weapon bonus below is added to m_ATK_SPD.
		m_fPassiveAtkSpdExceptWeapon = m_CharacterStatus_PassiveSkill.m_ATK_SPD;
		
		
		//武器Property
		
		m_ArcaItemInfoWeapon = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.CurrentEquippedItem;
		
		if (m_ArcaItemInfoWeapon != null)
		{
			m_TableItemData		 = LMHDataTableManager.Instance.ItemTable.GetItemData(m_ArcaItemInfoWeapon.name_id);
			m_WeaponConditionData = m_TableItemData.GetCondition(m_ArcaItemInfoWeapon.enchantment_level);
		}
		else
		{
			m_TableItemData = null;
			m_WeaponConditionData = null;
		}
		
		// Only an AttackSpeed weapon condition changes the stored passive values here. Other
		// weapon conditions are read later by the damage and critical methods.
		if (m_WeaponConditionData != null && m_WeaponConditionData.m_CONDITION == LMHDataDefine.eCondition.AttackSpeed)
		{
			m_CharacterStatus_PassiveSkill.m_ATK_SPD += m_WeaponConditionData.m_CONDITION_VALUE;
		}
		
		
		if (m_ArcaItemInfoWeapon != null)
		{
			if (LMHBattle.Instance.IsInBossMode())
			{				
				// Skill slot 3 gets the weapon's skill only in boss mode, with a skill
				// option. Every other path clears the slot and sets the chance to 0.
				if (m_ArcaItemInfoWeapon.option_codeSpecified)
				{
					if (m_ArcaItemInfoWeapon.option_code == dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_SKILL)
					{
						m_Owner.ChangeSkill(3, m_ArcaItemInfoWeapon.option_value);
						m_fItemSkillProb = m_TableItemData.GetAutoSkillProb(m_ArcaItemInfoWeapon.enchantment_level);
					}
					else
					{
						m_Owner.ChangeSkill(3, 0);
						m_fItemSkillProb = 0.0f;
					}
				}
				else
				{
					m_Owner.ChangeSkill(3, 0);
					m_fItemSkillProb = 0.0f;
				}
			}
			else
			{
				m_Owner.ChangeSkill(3, 0);
				m_fItemSkillProb = 0.0f;
			}
		}
		else
		{
			m_Owner.ChangeSkill(3, 0);
			m_fItemSkillProb = 0.0f;
		}
		
		//プロパティを変更してからHPを設定し直す
		SetHPToMaxHP();
		
		
		//フィーバー状態を解除
		SetFever(false);
	}

	
	public float GetItemSkillProb()
	{
		return m_fItemSkillProb;
	}

	
	public void SetFever(bool bFever)
	{
		m_bFever = bFever;
	}
	
	public bool IsAlive()
	{
		return (m_nHP > 0);
	}	
	
	public bool IsMaxHP()
	{
		return (m_nHP >= GetMaxHP());
	}
	
	public int GetHP()
	{
		return m_nHP;
	}

	public int GetPercentHP()
	{
		// Truncates toward zero: 37 HP of 120 gives 30.83, which becomes 30.
		return (int)((float)m_nHP / (float)GetMaxHP() * 100.0f);
	}
	
	public int GetMaxHP()
	{
		// Maximum HP is the base value plus the passive bonus. Buffs do not change it.
		return m_CharacterStatus_Base.m_HP + m_CharacterStatus_PassiveSkill.m_HP;
	}
	
	public void SetHP(int nHP)
	{
		m_nHP = nHP;
		checkHP();
		
		setHPGauge();
	}
	
	public void AddHP(int nAddHP)
	{
		m_nHP += nAddHP;
		checkHP();
		
		setHPGauge();
	}
	
	public void SetHPToMaxHP()
	{
		// Unlike SetHP and AddHP, this does not call checkHP. The value is already the maximum.
		m_nHP = GetMaxHP();
		
		setHPGauge();
	}
	
	void setHPGauge()
	{
		if (m_Owner.m_IsPlayer)
		{
			if (LMHBattle.Instance.IsInBossMode())
			{
				LMHBattle.Instance.m_BattleUI_Boss.SetPlayerHP(m_nHP, GetMaxHP());
			}
		}
	}
	
	void checkHP()
	{
		// Keeps HP in the range 0 to the maximum. For example, AddHP(50) at 90 of 100 HP leaves
		// 100, and AddHP(-200) leaves 0.
		if (m_nHP > GetMaxHP())
		{
			m_nHP = GetMaxHP();
		}
		else if (m_nHP <= 0)
		{
			m_nHP = 0;
		}		
	}
	
	public LMHDataDefine.eElemental GetElementalType()
	{
		if (EnemyData != null)
		{
			return EnemyData.m_COLORTYPE;
		}
		else
		{
			return LMHDataDefine.eElemental.none;
		}
	}
	
	
	public int GetMeleeAttackDamage(LMHCharacter targetCharacter, out bool bCritical, out int nAbsorb)
	{
		//ATK
		int nDamage = Random.Range(m_CharacterStatus_Base.m_ATK_MIN, m_CharacterStatus_Base.m_ATK_MAX + 1);

		
		//Passive		
		int nDamagePassive = m_CharacterStatus_PassiveSkill.m_ATK_DMG;
		
		int nDamageBuff = getBuffAtk();
		
		
		
		//武器修正
		int nDamageWeapon = getWeaponAtk();
		
		//合算
		int nDamageAll = nDamage + nDamagePassive + nDamageBuff + nDamageWeapon;


		
		//クリティカル		
		if (Random.value < getCriticalRatio())
		{
			bCritical = true;
		
			nDamageAll *= 2;
		}
		else
		{
			bCritical = false;
		}
		
		//相手のDEFを差し引く
		nDamageAll -= targetCharacter.CharacterStatus.GetDef();
		
		//最小値チェック
		if (nDamageAll < 1)
		{
			// A hit always deals at least 1, even when defense exceeds the attack.
			nDamageAll = 1;
		}
		
		
		//吸収チェック
		nAbsorb = 0;

		// The enemy Absorb rule is checked only when the weapon item data or its condition data is
		// missing, as it is for an enemy. Note that the weapon's value is used as a fraction,
		// while the enemy's value is a percentage that is divided by 100.
		if (m_TableItemData != null && m_WeaponConditionData != null)
		{
			if (m_WeaponConditionData.m_CONDITION == LMHDataDefine.eCondition.Absorb)
			{
				// Example: 35 damage with a 0.1 absorb gives 3. Any result at or below 0 is raised
				// to 1.
				nAbsorb = (int)(nDamageAll * m_WeaponConditionData.m_CONDITION_VALUE);
				
				if (nAbsorb <= 0)
				{
					nAbsorb =  1;
				}
			}
		}
		else if (m_EnemyData != null)
		{
			LMHDataTable_Enemy.LMHEnemyAI enemyAI = m_EnemyData.FindAI(LMHDataDefine.eAI.Absorb);
			if (enemyAI != null)
			{
				nAbsorb = (int)(nDamageAll * (enemyAI.m_Value / 100.0f));				
				
				if (nAbsorb <= 0)
				{
					nAbsorb =  1;
				}
			}
		}
		
		return nDamageAll;
	}
	
	public int CalcMeleeAttackDamage(int nDamage, out int nReflectDamage, out LMHDamageText.eDamageReflectResist reflectResist)
	{
		int nModifyDamage = nDamage;
		nReflectDamage = 0;
		reflectResist = LMHDamageText.eDamageReflectResist.None;
		
		if (m_EnemyData != null)
		{
			LMHDataTable_Enemy.LMHEnemyAI enemyAI = m_EnemyData.FindAI(LMHDataDefine.eAI.MeleeResist);
			LMHDataTable_Enemy.LMHEnemyAI enemyAIReflect = m_EnemyData.FindAI(LMHDataDefine.eAI.MeleeReflect);
			
			if (enemyAI != null)
			{
				// Example: 50 damage against 20% resist removes 10, leaving 40. A 25% reflect is
				// then taken from the reduced 40, which gives 10. Both amounts are at least 1
				// whenever their rule exists.
				int nResistDamage = (int)(nModifyDamage * (enemyAI.m_Value / 100.0f));
				if (nResistDamage <= 0)
				{
					nResistDamage = 1;
				}
				
				nModifyDamage -= nResistDamage;
				if (nModifyDamage < 1)
				{
					nModifyDamage = 1;
				}
				
				reflectResist = LMHDamageText.eDamageReflectResist.Resist;
			}
			
			if (enemyAIReflect != null)
			{
				nReflectDamage = (int)(nModifyDamage * (enemyAIReflect.m_Value / 100.0f));				
				
				if (nReflectDamage <= 0)
				{
					nReflectDamage =  1;
				}
				
				// When the enemy both resists and reflects, the reported result is Reflect,
				// because it is assigned last.
				reflectResist = LMHDamageText.eDamageReflectResist.Reflect;
			}
		}
		
		return nModifyDamage;
	}

	/// <summary>
	/// Same steps as CalcMeleeAttackDamage, but it reads the enemy's skill resist and skill reflect
	/// rules.
	/// </summary>
	public int CalcSkillAttackDamage(int nDamage, out int nReflectDamage, out LMHDamageText.eDamageReflectResist reflectResist)
	{
		int nModifyDamage = nDamage;
		nReflectDamage = 0;
		reflectResist = LMHDamageText.eDamageReflectResist.None;

		if (m_EnemyData != null)
		{
			LMHDataTable_Enemy.LMHEnemyAI enemyAI = m_EnemyData.FindAI(LMHDataDefine.eAI.SkillResist);
			LMHDataTable_Enemy.LMHEnemyAI enemyAIReflect = m_EnemyData.FindAI(LMHDataDefine.eAI.SkillReflect);
			
			if (enemyAI != null)
			{
				int nResistDamage = (int)(nModifyDamage * (enemyAI.m_Value / 100.0f));
				if (nResistDamage <= 0)
				{
					nResistDamage = 1;
				}
				
				nModifyDamage -= nResistDamage;
				if (nModifyDamage < 1)
				{
					nModifyDamage = 1;
				}

				reflectResist = LMHDamageText.eDamageReflectResist.Resist;
			}
			
			if (enemyAIReflect != null)
			{
				nReflectDamage = (int)(nModifyDamage * (enemyAIReflect.m_Value / 100.0f));				
				
				if (nReflectDamage <= 0)
				{
					nReflectDamage =  1;
				}
				
				reflectResist = LMHDamageText.eDamageReflectResist.Reflect;
			}
		}
		
		return nModifyDamage;
	}
	
	int getBuffAtk()
	{
		// AttackDamage buffs add and AttackDamageDown buffs subtract, so the total can be negative
		// and lower the attack.
		int nDamageBuff = 0;
		
		//バフ		
		foreach (LMHEffect_Buff buff in m_listEffect_Buff)
		{
			if (buff.ConditionData.m_CONDITION == LMHDataDefine.eCondition.AttackDamage)
			{				
				nDamageBuff += (int)buff.ConditionData.m_CONDITION_VALUE;
			}
			
			if (buff.ConditionData.m_CONDITION == LMHDataDefine.eCondition.AttackDamageDown)
			{				
				nDamageBuff -= (int)buff.ConditionData.m_CONDITION_VALUE;
			}		
		}
		
		return nDamageBuff;
	}
	
	int getWeaponAtk()
	{
		if (m_ArcaItemInfoWeapon == null)
		{
			return 0;
		}
	
		uint uiEnchantmentLevel;
		if (m_ArcaItemInfoWeapon.enchantment_levelSpecified)
		{
			uiEnchantmentLevel = m_ArcaItemInfoWeapon.enchantment_level;
		}
		else
		{
			uiEnchantmentLevel = 0;
		}
		
		// Each enchantment level adds 2, and the item's damage range is rolled inclusively. For
		// example, level 3 with a 5 to 8 range gives 11 to 14.
		return (int)(uiEnchantmentLevel * 2) + Random.Range(m_TableItemData.m_Dmg_min, m_TableItemData.m_Dmg_max + 1);
	}
	
	/// <summary>
	/// The result is compared against Random.value in the range 0 to 1, so it works as a
	/// probability. A result of 1 or more always crits.
	/// </summary>
	float getCriticalRatio()
	{
		float fRatio = 0.0f;
	
		fRatio = m_CharacterStatus_Base.m_CRITICAL;
		
		if (m_TableItemData != null)
		{
			if (m_WeaponConditionData != null)
			{
				if (m_WeaponConditionData.m_CONDITION == LMHDataDefine.eCondition.MeleeCritical)
				{
					// A MeleeCritical weapon adds its probability field, not its value field.
					fRatio += m_WeaponConditionData.m_CONDITION_PROB;
				}
			}
		}
		
		// Only the first CriticalBuff found is counted, even when several are active.
		LMHEffect_Buff buff = FindBuffEffect(LMHDataDefine.eCondition.CriticalBuff);
		if (buff != null)
		{
			fRatio += buff.ConditionData.m_CONDITION_VALUE;
		}
		
		return fRatio;
	}
	
	
	/// <summary>
	/// Returns the seconds between attacks, as the reciprocal of the summed rate. For example, base
	/// 1.0 plus passive 0.2 is 1.2; a 0.5 Slow makes 0.6; fever makes 0.9; the delay is then about
	/// 1.11 s. A rate of 0 or less falls back to a 2-second delay.
	/// </summary>
	public float GetAttackDelayTime()
	{
		float value			= m_CharacterStatus_Base.m_ATK_SPD + m_CharacterStatus_PassiveSkill.m_ATK_SPD;
		float fRatio		= 1.0f;
		
		foreach (LMHEffect_Buff buff in m_listEffect_Buff)
		{
			if (buff.ConditionData.m_CONDITION == LMHDataDefine.eCondition.AttackSpeed)
			{				
value += buff.ConditionData.m_CONDITION_VALUE;
			}
			
			if (buff.ConditionData.m_CONDITION == LMHDataDefine.eCondition.AttackSpeedDown)
			{
				value -= buff.ConditionData.m_CONDITION_VALUE;
			}
			
			// Speed and Slow are both multiplied in, so the size of their value, not the condition
			// name, decides whether the character speeds up or slows down.
			if (buff.ConditionData.m_CONDITION == LMHDataDefine.eCondition.Speed)
			{
				fRatio *= buff.ConditionData.m_CONDITION_VALUE;
			}
			
			if (buff.ConditionData.m_CONDITION == LMHDataDefine.eCondition.Slow)
			{
				fRatio *= buff.ConditionData.m_CONDITION_VALUE;
			}
		}

		value *= fRatio;
		
		//フィーバー中は攻撃速度UP
		if (m_bFever)
		{
			value *= 1.5f;			
		}
		
		return (value > 0) ? (1.0f / value) : 2.0f;
	}
	
	
	public float GetWalkSpeed()
	{
		float value		= m_CharacterStatus_Base.m_MOV_SPD + m_CharacterStatus_PassiveSkill.m_MOV_SPD;
		float fRatio	= 1.0f;
		
		foreach (LMHEffect_Buff buff in m_listEffect_Buff)
		{
			if (buff.ConditionData.m_CONDITION == LMHDataDefine.eCondition.MoveSpeed)
			{
				value += (float)buff.ConditionData.m_CONDITION_VALUE;
			}
			
			if (buff.ConditionData.m_CONDITION == LMHDataDefine.eCondition.MoveSpeedDown)
			{
				value -= (float)buff.ConditionData.m_CONDITION_VALUE;
			}
	
			if (buff.ConditionData.m_CONDITION == LMHDataDefine.eCondition.Speed)
			{
				fRatio *= buff.ConditionData.m_CONDITION_VALUE;
			}
			
			if (buff.ConditionData.m_CONDITION == LMHDataDefine.eCondition.Slow)
			{
				fRatio *= buff.ConditionData.m_CONDITION_VALUE;
			}
		}
		
		value *= fRatio;
		
		//フィーバー中は移動速度UP
		if (m_bFever)
		{
			value *= 1.5f;
		}
		
		// A negative result is clamped to 0 before scaling, so debuffs can stop the character but
		// never reverse its movement.
		if (value < 0)
		{
			value = 0;
		}
		
		//2015.08.26 Update - 12.5fから0.4f倍に。同じスキルを盛ると約5秒に１マスだったのを２秒に１マスに。
		return value * 0.4f;
	}
	
	public int GetDef()
	{
		int nValue = m_CharacterStatus_Base.m_DEF + m_CharacterStatus_PassiveSkill.m_DEF;

		foreach (LMHEffect_Buff buff in m_listEffect_Buff)
		{
			if (buff.ConditionData.m_CONDITION == LMHDataDefine.eCondition.Defense)
			{
				nValue += (int)buff.ConditionData.m_CONDITION_VALUE;
			}
			
			if (buff.ConditionData.m_CONDITION == LMHDataDefine.eCondition.DefenseDown)
			{
				nValue -= (int)buff.ConditionData.m_CONDITION_VALUE;
			}
		}
		
		// Not clamped, so strong DefenseDown buffs can make defense negative, and
		// GetMeleeAttackDamage then adds the difference to the damage.
		return nValue;
	}
	
	
	public int GetMDef()
	{
		int nValue = m_CharacterStatus_Base.m_MDEF;
		
		return nValue;
	}

	
	public int GetSight()
	{
		int nValue = m_CharacterStatus_Base.m_SIGHT + m_CharacterStatus_PassiveSkill.m_SIGHT;
		
		return nValue;
	}
	
	public int GetRange()
	{
		int nValue = m_CharacterStatus_Base.m_RANGE + m_CharacterStatus_PassiveSkill.m_RANGE;
		
		return nValue;
	}
	
	/// <summary>
	/// Computes the stats shown for a given item without changing any state. The attack range is
	/// shifted by the passive bonus, the enchantment bonus of 2 per level and the item's damage
	/// range. Buffs, fever and random rolls are left out.
	/// </summary>
	public void GetPlayerStat(dranotra.ItemInfo item, out int nHP, out int nMinATK, out int nMaxATK, out int nDEF, out float fAtkSpd)
	{
		LMHDataTable_Item.LMHItemData itemData = null;
		
		nHP = GetMaxHP();
		
		nMinATK = m_CharacterStatus_Base.m_ATK_MIN + m_CharacterStatus_PassiveSkill.m_ATK_DMG;
		nMaxATK = m_CharacterStatus_Base.m_ATK_MAX + m_CharacterStatus_PassiveSkill.m_ATK_DMG;
		if (item != null)
		{
			uint uiEnchantmentLevel;
			if (item.enchantment_levelSpecified)
			{
				uiEnchantmentLevel = item.enchantment_level;
			}
			else
			{
				uiEnchantmentLevel = 0;
			}
			
			int nDamageLevel = (int)(uiEnchantmentLevel * 2);	
			nMinATK += nDamageLevel;
			nMaxATK += nDamageLevel;
			
			itemData = LMHDataTableManager.Instance.ItemTable.GetItemData(item.name_id);
			if (itemData != null)
			{
				nMinATK += itemData.m_Dmg_min;
				nMaxATK += itemData.m_Dmg_max;
			}	
		}

		nDEF = m_CharacterStatus_Base.m_DEF + m_CharacterStatus_PassiveSkill.m_DEF;
		
		// Starts from the passive speed without the equipped weapon, then adds the given item's
		// AttackSpeed bonus only if it has one.
		fAtkSpd = m_CharacterStatus_Base.m_ATK_SPD + m_fPassiveAtkSpdExceptWeapon;
		if (itemData != null)
		{
			LMHDataDefine.cConditionData subs = itemData.GetCondition(item.enchantment_levelSpecified ? item.enchantment_level : 0);
			if (subs.m_CONDITION == LMHDataDefine.eCondition.AttackSpeed)
			{
				fAtkSpd += subs.m_CONDITION_VALUE;
			}
		}
	}
	
	public void ResetSkill()
	{
		// Burst effects are only removed from the list, while buff effects are destroyed first.
		m_listEffect_Burst.Clear();
		foreach (LMHEffect_Buff burst in m_listEffect_Buff)
		{
			burst.DestroyEffect();
		}
		m_listEffect_Buff.Clear();
	}

	public void AddBurstEffect(LMHEffect burst)
	{
		m_listEffect_Burst.Add(burst);
	}
	
	public void RemoveBurstEffect(LMHEffect burst)
	{
		if (m_listEffect_Burst.Contains(burst))
		{		
			bool b = m_listEffect_Burst.Remove(burst);
		}
	}
	
	public void AddBuffEffect(LMHEffect_Buff buff)
	{		
		// Hide and Stun act on the owner as soon as the buff is added, before any per-frame skill
		// logic runs.
		m_listEffect_Buff.Add(buff);
		
		//スタンはSkillが機能しなくなるので(Update_Charaが機能しなくなるので)ここでまとめて処理する
		//スタンをキャラから開放すれば、スタンを含んだBuffEffectは新しくAddも出来ないし、Removeもおけない
		switch (buff.ConditionData.m_CONDITION)
		{
		case LMHDataDefine.eCondition.Hide:
			m_Owner.CommandHide();
			break;
		
		case LMHDataDefine.eCondition.Stun:
			m_Owner.CommandWait();
			break;
		}
	}
	
	public void RemoveBuffEffect(LMHEffect_Buff buff)
	{
		bool bStunRelease = false;
		
		if (m_listEffect_Buff.Contains(buff))
		{			
			switch (buff.ConditionData.m_CONDITION)
			{			
			case LMHDataDefine.eCondition.Stun:
				bStunRelease = true;
				break;
				
			case LMHDataDefine.eCondition.Hide:
				m_Owner.CommandFinishHide();
				break;
			}
			
			bool b = m_listEffect_Buff.Remove(buff);
		}
		

		// Runs after the removal, so the stun buff is no longer in the list when the owner is told
		// to wait.
		if (bStunRelease)
		{
			//スタンを解除し、通常のスキルを機能させる
			m_Owner.CommandWait();
		}
	}
	
	public bool HaveStunBuff()
	{
		return (FindBuffEffect(LMHDataDefine.eCondition.Stun) != null);
	}
	
	/// <summary>
	/// Returns the first buff with the condition, or null if there is none.
	/// </summary>
	public LMHEffect_Buff FindBuffEffect(LMHDataDefine.eCondition condition)
	{
		foreach (LMHEffect_Buff buff in m_listEffect_Buff)
		{
			if (buff.ConditionData.m_CONDITION == condition)
			{
				return buff;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Burst effects and buff effects each get their own depth, so the two groups can be layered
	/// separately.
	/// </summary>
	public void ChangeSpriteDepth(int nBurstDepth, int nBuffDepth)
	{
		foreach (LMHEffect burst in m_listEffect_Burst)
		{
			burst.ChangeDepth(nBurstDepth);
		}
		foreach (LMHEffect buff in m_listEffect_Buff)
		{
			buff.ChangeDepth(nBuffDepth);
		}		
	}
}
