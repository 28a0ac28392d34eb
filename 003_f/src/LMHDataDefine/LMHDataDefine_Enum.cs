namespace LMHDataDefine
{
	/// <summary>
	/// Condition of a skill, a weapon or a buff. The tables read it from cell text (case-insensitive);
	/// a cell that does not parse gives None.
	/// </summary>
	public enum eCondition
	{
		None,
		MaxHP,
		AttackDamage,
		AttackDamageDown,
		Defense,
		DefenseDown,
		AttackSpeed,
		AttackSpeedDown,
		MoveSpeed,
		MoveSpeedDown,
		Speed,
		Slow,
		MeleeCritical,
		SkillCritical,
		CriticalBuff,
		Absorb,
		Heal,
		Burn,
		Stun,
		Hide
	}

	/// <summary>
	/// Element of a skill or an enemy: fire beats earth, earth beats wind, wind beats water, water
	/// beats fire.
	/// </summary>
	public enum eElemental
	{
		none,
		fire,
		water,
		earth,
		wind
	}

	public enum eEffectType
	{
		none,
		missile,
		burst,
		buff,
		buff_loop4,
		buff_text,
		custom_blizzard,
		custom_earthquake,
		custom_thunderstorm,
		custom_vampirictouch,
		custom_hellfire
	}

	public enum eEffectTarget
	{
		none,
		enemy,
		self
	}

	public enum eEffectPart
	{
		none,
		body,
		head
	}

	/// <summary>
	/// Enemy AI rule. Its AI_VALUE is a percentage for the resist, reflect, absorb and flee rules, a
	/// search radius for Friendly and a skill ID for FinalSpell.
	/// </summary>
	public enum eAI
	{
		none,
		MeleeResist,
		MeleeReflect,
		SkillResist,
		SkillReflect,
		Absorb,
		FleeHp,
		Friendly,
		FinalSpell
	}

	public enum eAttribute
	{
		none,
		strong_attack,
		strong_defense,
		physical_immune
	}

	public enum eSkillType
	{
		None,
		Active,
		Passive
	}

	public enum eSkillTarget
	{
		None,
		Enemy,
		Self
	}

	public enum eRace
	{
		none
	}

	public enum eMotion
	{
		none,
		attack,
		spell1
	}

	public enum eInventoryType
	{
		none,
		BODY,
		instance
	}

	public enum eBodyParts
	{
		NONE,
		HEAD,
		WEAPON
	}
}
