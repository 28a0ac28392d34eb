// Stands in for the game server's boss-stage store: the stage list rows (BossStages), what entering
// each stage makes (its map, zone grid, mission bonus and monsters: enemies 1-3 of the shipped
// 003_f/data/LMHEnemy.csv, loot named by 003_f/data/LMHItem.csv), the stage instances entered, and
// the guest ("ghost") account's entry chances.
using System.Collections.Generic;
using dranotra;

public partial class GameServerAccount
{
	// What entering a stage makes of it, by boss_stage_id. The monsters' account_exp, crystal and
	// hunting_point are the whole group's (the client splits them over its count); the loot's item_id
	// is given when the stage is entered.
	public Dictionary<uint, InstanceBossStage> BossStageContents = new Dictionary<uint, InstanceBossStage>
	{
		{ 1, BossStageContent(1, 20,
			BossMonster(1, InstanceBossStageMonster.eBossStageMonsterType.NORMAL_MONSTER, 4, 2, 40, 8, 20000, 0, null),
			BossMonster(2, InstanceBossStageMonster.eBossStageMonsterType.NORMAL_MONSTER, 2, 3, 30, 4, 10000, 0, new ItemInLoot { item_name_id = 101, item_amount = 1 }),
			BossMonster(1, InstanceBossStageMonster.eBossStageMonsterType.BOSS_MONSTER, 1, 9, 100, 20, 30000, 1, null)) },
		{ 2, BossStageContent(2, 40,
			BossMonster(3, InstanceBossStageMonster.eBossStageMonsterType.NORMAL_MONSTER, 4, 4, 60, 12, 30000, 0, null),
			BossMonster(1, InstanceBossStageMonster.eBossStageMonsterType.SEMI_BOSS_MONSTER, 2, 5, 60, 10, 20000, 1, null),
			BossMonster(2, InstanceBossStageMonster.eBossStageMonsterType.BOSS_MONSTER, 1, 5, 200, 40, 50000, 1, new ItemInLoot { item_name_id = 10000, item_amount = 3 })) },
		{ 3, BossStageContent(3, 80,
			BossMonster(2, InstanceBossStageMonster.eBossStageMonsterType.NORMAL_MONSTER, 4, 2, 80, 16, 40000, 0, null),
			BossMonster(1, InstanceBossStageMonster.eBossStageMonsterType.NORMAL_MONSTER, 4, 6, 80, 16, 40000, 0, null),
			BossMonster(3, InstanceBossStageMonster.eBossStageMonsterType.BOSS_MONSTER, 1, 9, 400, 80, 100000, 1, new ItemInLoot { item_name_id = 104, item_amount = 1 })) },
	};

	// A stage entered: by a character, or by the guest (CharacterId 0) through the ghost form; the
	// weapon and skills it was entered with; Finished once its rewards went out.
	public class BossInstance
	{
		public InstanceBossStage Stage;
		public ulong CharacterId;
		public bool Ghost;
		public ulong Weapon;
		public uint[] Skills;
		public bool Finished;
		public eBossStagePlayResult PlayResult;
		public BossStageReward Reward;
	}
	public List<BossInstance> BossInstances = new List<BossInstance>();

	// The guest's entries left (the ghost form takes one each).
	public uint GhostChances = 3;

	// The list rows, one per stage of BossStageContents: mana cost, level, boss, main reward, and the
	// hunting points of all its monsters.
	static List<BossStageInfo> DefaultBossStages()
	{
		return new List<BossStageInfo>
		{
			new BossStageInfo { boss_stage_id = 1, required_mana_point = 250000, boss_stage_level = BossStageInfo.eBossStageLevel.EASY, boss_monster_id = 1, boss_level = 5, main_rewad = BossStageInfo.eBossStageMainReward.CRYSTAL, total_hunting_point = 60000, is_enable = true },
			new BossStageInfo { boss_stage_id = 2, required_mana_point = 350000, boss_stage_level = BossStageInfo.eBossStageLevel.NORMAL, boss_monster_id = 2, boss_level = 10, main_rewad = BossStageInfo.eBossStageMainReward.SCROLL, total_hunting_point = 100000, is_enable = true },
			new BossStageInfo { boss_stage_id = 3, required_mana_point = 450000, boss_stage_level = BossStageInfo.eBossStageLevel.HARD, boss_monster_id = 3, boss_level = 15, main_rewad = BossStageInfo.eBossStageMainReward.WEAPON, total_hunting_point = 180000, is_enable = true },
		};
	}

	static InstanceBossStage BossStageContent(uint uiMapNumber, ulong ulBonusCrystal, params InstanceBossStageMonster[] monsters)
	{
		InstanceBossStage stage = new InstanceBossStage { map_number = uiMapNumber, devied_x = 3, devied_y = 3, bonus_crystal = ulBonusCrystal };
		stage.monster.AddRange(monsters);
		return stage;
	}

	static InstanceBossStageMonster BossMonster(uint uiMonsterId, InstanceBossStageMonster.eBossStageMonsterType type, uint uiCount, uint uiZone, ulong ulExp, ulong ulCrystal, ulong ulHuntingPoint, uint uiBossGroup, ItemInLoot loot)
	{
		return new InstanceBossStageMonster { monster_id = uiMonsterId, monster_type = type, count = uiCount, zone = uiZone, account_exp = ulExp, crystal = ulCrystal, hunting_point = ulHuntingPoint, boss_group_id = uiBossGroup, patrol_range = 3, item_in_loot = loot };
	}
}
