/*
 * Unity component that builds and loads the six CSV-backed data tables from text assets set in the
 * editor, and exposes them through a static instance and read-only properties. Awake loads every
 * table and then publishes the instance. Other code reaches a table through Instance, so it should
 * only read tables after this component's Awake has run.
 */
using UnityEngine;

public class LMHDataTableManager : MonoBehaviour
{
	public static LMHDataTableManager Instance = null;
	#region Editor Properties
	public TextAsset m_TextAssetCharacterSpriteTable;
	LMHDataTable_CharacterSprite m_DT_CharacterSprite;
	public LMHDataTable_CharacterSprite CharacterSprite{ get{ return m_DT_CharacterSprite; } }

	public TextAsset m_TextAssetPlayerTable;
	LMHDataTable_Player m_DT_Player;
	public LMHDataTable_Player PlayerTable{ get{ return m_DT_Player; } }
	
	public TextAsset m_TextAssetEnemyTable;
	LMHDataTable_Enemy m_DT_Enemy;
	public LMHDataTable_Enemy EnemyTable{ get{ return m_DT_Enemy; } }
	
	public TextAsset m_TextAssetSkillTable;
	LMHDataTable_Skill m_DT_Skill;
	public LMHDataTable_Skill SkillTable{ get{ return m_DT_Skill; } }
	
	public TextAsset m_TextAssetItemTable;
	LMHDataTable_Item m_DT_Item;
	public LMHDataTable_Item ItemTable{ get{ return m_DT_Item; } }

	public TextAsset m_TextAssetEffectTable;
	LMHDataTable_Effect m_DT_Effect;
	public LMHDataTable_Effect EffectTable{ get{ return m_DT_Effect; } }
	#endregion // Editor Properties

	/// <summary>
	/// Loading runs before Instance is set here, though InitDataTables also sets it at its start.
	/// </summary>
	void Awake()
	{
		InitDataTables();
		Instance = this;
	}

	/// <summary>
	/// Only clears the static reference; the loaded tables stay on this component.
	/// </summary>
	public void DestroyDataTables()
	{
		Instance = null;
	}

	/// <summary>
	/// Calling this again replaces every table with a fresh, newly loaded one. Sprites and skills
	/// load before players, enemies, items and effects. Each load's success flag is kept in a local
	/// and goes no further, so a failed table stays allocated but may be partly filled or empty.
	/// </summary>
	public void InitDataTables()
	{
		Instance = this;

		m_DT_CharacterSprite = new LMHDataTable_CharacterSprite();
		m_DT_Player = new LMHDataTable_Player();
		m_DT_Enemy = new LMHDataTable_Enemy();
		m_DT_Skill = new LMHDataTable_Skill();
		m_DT_Item = new LMHDataTable_Item();
		m_DT_Effect = new LMHDataTable_Effect();

		bool b1 = m_DT_CharacterSprite.LoadDataTable( m_TextAssetCharacterSpriteTable );
		bool b4 = m_DT_Skill.LoadDataTable( m_TextAssetSkillTable );

		bool b2 = m_DT_Player.LoadDataTable(m_TextAssetPlayerTable);
		bool b3 = m_DT_Enemy.LoadDataTable(m_TextAssetEnemyTable);

		bool b5 = m_DT_Item.LoadDataTable(m_TextAssetItemTable);
		bool b6 = m_DT_Effect.LoadDataTable(m_TextAssetEffectTable);
	}
}
