using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Tests.Support
{
    /// <summary>
    /// What boss mode's bundle-loaded scenes and prefabs give it, on top of GameScene: the boss-ready
    /// screen's content as its scene wires it (the stage list LMHBossUI with its scroll view, its wrap
    /// list of row cells and the selected row apart, each row with its four background sprites and
    /// the sprites of its mana and guest cost groups; the skill-set panel with its three cells; the
    /// weapon cell; the back button; the guest's maximum chances, an inspector value), the panel of
    /// the character status it opens, the boss battle UI's skill buttons, mission tweens and result
    /// popup (LMHBattleUI_BattleReward with its reward cell), the battle's damage text and dropped
    /// item templates, and the battle's three players as its player-prefab bundle callback
    /// (LMHBattle.onPlayerPrefLoadAssetBundleComplete) makes them (Players).
    /// </summary>
    public static class BossScene
    {
        public static LMHGameUI_BossModeReady Make(int nMaxGhostChance)
        {
            LMHGameUI_BossModeReady screen = LMHSubSceneGameUI.Instance.m_BossModeReady;
            screen.m_nMaxGhostChance = nMaxGhostChance;
            screen.m_LMUIButtonScale_BackButton = Scene.Child<LMUIButtonScale>(screen.transform, "BackButton");
            screen.m_ItemCell = Scene.Child<LMHInvenUI_Cell>(screen.transform, "ItemCell");
            screen.m_SkillSet = Scene.Child<LMHSkillUI_Set>(screen.transform, "SkillSet");
            screen.m_SkillSet.m_SkillCell = new LMHSkillUI_Cell[3];
            for (int i = 0; i < 3; i++)
                screen.m_SkillSet.m_SkillCell[i] = Scene.Child<LMHSkillUI_Cell>(screen.m_SkillSet.transform, "SkillSlot_" + i);

            screen.m_BossUI = Scene.Child<LMHBossUI>(screen.transform, "BossUI");
            UIPanel scrollView = Scene.Child<UIPanel>(screen.m_BossUI.transform, "ScrollView");
            scrollView.gameObject.AddComponent<UIScrollView>();
            screen.m_BossUI.m_BossUIList = Scene.Child<LMHBossUI_List>(scrollView.transform, "List");
            screen.m_BossUI.m_BossUIList.m_ParentPanel = scrollView;
            for (int i = 0; i < 4; i++)
                Row(screen.m_BossUI.m_BossUIList.transform, "Row" + i);
            screen.m_BossUI.m_BossUIList.m_GO_SelectedBossUICell = Row(screen.m_BossUI.transform, "Selected");

            // The character status panel the screen opens.
            LMHSubSceneGameUI.Instance.m_CharacterStatus.gameObject.AddComponent<UIPanel>();

            LMHBattleUI_Boss battleUI = LMHBattle.Instance.m_BattleUI_Boss;
            battleUI.m_Tween_MissionStart = Scene.Child<TweenScale>(battleUI.transform, "MissionStart");
            battleUI.m_Tween_MissionClear = Scene.Child<TweenScale>(battleUI.transform, "MissionClear");
            battleUI.m_Tween_MissionFail = Scene.Child<TweenScale>(battleUI.transform, "MissionFail");
            battleUI.m_Tween_FeverText = Scene.Child<TweenScale>(battleUI.transform, "FeverText");
            battleUI.m_SkillButtons = new LMHBattleUI_Boss.cSkillButton[3];
            for (int i = 0; i < 3; i++)
            {
                UISprite button = Scene.Child<UISprite>(battleUI.transform, "skill_" + i);
                battleUI.m_SkillButtons[i] = new LMHBattleUI_Boss.cSkillButton { m_UISprite_Button = button, m_UISprite_Select = Scene.Child<UISprite>(button.transform, "Select"),
                    m_UISprite_Icon = Scene.Child<UISprite>(button.transform, "Icon"), m_UILabel_Count = Scene.Child<UILabel>(button.transform, "Count"), m_UISprite_CoolTime = Scene.Child<UISprite>(button.transform, "CoolTime") };
            }
            LMHBattleUI_BattleReward result = Scene.Child<LMHBattleUI_BattleReward>(battleUI.transform, "PopUp_Result");
            LMHBattleUI_RewardCell cell = Scene.Child<LMHBattleUI_RewardCell>(result.m_GO_Content.transform, "RewardCell");
            cell.gameObject.AddComponent<BoxCollider>();
            cell.m_Label_ItemTitle = Scene.Child<PAUILabel>(cell.transform, "Title");
            cell.m_Label_ItemName = Scene.Child<PAUILabel>(cell.transform, "Name");
            result.m_GO_RewardCell = cell.gameObject;
            battleUI.m_GO_PopUp_Result = result.gameObject;

            // The damage text (its digit slots and digit sprites) and dropped item templates,
            // inactive as LMHBattle.BattleStart leaves them.
            LMHDamageText damageText = LMHBattle.Instance.m_InGameUI.m_GO_DamageText;
            damageText.m_SpriteRenderer_Numbers = new SpriteRenderer[5];
            for (int i = 0; i < 5; i++)
                damageText.m_SpriteRenderer_Numbers[i] = Scene.Child<SpriteRenderer>(damageText.transform, "Number" + i);
            damageText.m_SpriteNumbers = new Sprite[10];
            for (int i = 0; i < 10; i++)
                damageText.m_SpriteNumbers[i] = new Sprite { name = "number_" + i };
            damageText.gameObject.SetActive(false);
            LMHBattle.Instance.m_InGameUI.m_GO_GetItem.gameObject.AddComponent<SpriteRenderer>();
            LMHBattle.Instance.m_InGameUI.m_GO_GetItem.gameObject.SetActive(false);
            Players();
            return screen;
        }

        /// <summary>
        /// The enemies of the entered stage as the map's and the monsters' bundle callbacks
        /// (LMHBattle.onMapLoadAssetBundleComplete, onBossModeUnitLoadAssetBundleComplete) leave them:
        /// each monster's count of copies with the enemy controller in the battle's enemy and sort
        /// lists, each copy with its share of the monster's rewards, its loot on the first copy, the
        /// boss shown to the battle UI.
        /// </summary>
        public static List<LMHCharacter> Monsters()
        {
            List<LMHCharacter> enemies = new List<LMHCharacter>();
            foreach (dranotra.InstanceBossStageMonster monster in PANetwork.Instance.GetBossStageNetwork().GetInstanceBossStage().monster)
            {
                for (uint i = 0; i < monster.count; i++)
                {
                    LMHCharacter enemy = BattleScene.Enemy(monster.monster_id);
                    LMHController controller = new LMHController_Enemy();
                    controller.Initialize(enemy);
                    enemy.SetController(controller);
                    enemy.Pocket_AccountExp = monster.account_exp / monster.count;
                    enemy.Pocket_Crystal = monster.crystal / monster.count;
                    enemy.Pocket_HuntingPoint = PAGameDataManager.instance.GetCurrentAccount().IsGhostUser() ? 0 : monster.hunting_point / monster.count;
                    if (monster.item_in_loot != null && i == 0)
                    {
                        enemy.Pocket_ItemID = monster.item_in_loot.item_id;
                        enemy.Pocket_ItemNameID = monster.item_in_loot.item_name_id;
                        enemy.Pocket_ItemAmount = monster.item_in_loot.item_amount;
                    }
                    enemy.SetBoss(monster.monster_type == dranotra.InstanceBossStageMonster.eBossStageMonsterType.BOSS_MONSTER);
                    if (enemy.IsBoss)
                        LMHBattle.Instance.m_BattleUI_Boss.SetBossMonster(enemy);
                    enemy.DestroyAfterDie(true);
                    LMHBattle.Instance.EnemyCharacters.Add(enemy);
                    LMHBattle.Instance.SpriteSortList.Add(enemy);
                    enemies.Add(enemy);
                }
            }
            return enemies;
        }

        static LMHBossUI_Cell Row(Transform parent, string name)
        {
            LMHBossUI_Cell cell = Scene.Child<LMHBossUI_Cell>(parent, name);
            cell.m_Sprite_Bg = new UISprite[4];
            for (int i = 0; i < 4; i++)
                cell.m_Sprite_Bg[i] = Scene.Child<UISprite>(cell.transform, "Bg" + i);
            cell.m_GO_ModeMP.AddComponent<UISprite>();
            cell.m_GO_ModeGhost.AddComponent<UISprite>();
            return cell;
        }

        /// <summary>
        /// The battle's three players as its player bundle's callback makes them: each an instance of
        /// the player prefab under the players' root, initialised, with the normal mode's controller,
        /// in the battle's (private) player list and its sort list.
        /// </summary>
        public static void Players()
        {
            LMHBattle battle = LMHBattle.Instance;
            for (int i = 0; i < 3; i++)
            {
                LMHCharacter player = BattleScene.Character("Player", true);
                player.transform.parent = battle.m_GO_Players.transform;
                ((List<LMHCharacter>)typeof(LMHBattle).GetField("m_PlayerList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(battle)).Add(player);
                battle.SpriteSortList.Add(player);
                player.InitializePlayer(i, new LMHAssetBundleData());
                LMHController controller = new LMHController_PlayerNormalMode();
                controller.Initialize(player);
                player.SetController(controller);
            }
        }
    }
}
