using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using dranotra;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Boss mode against the game server stand-in: the boss-ready screen's stage list and its enter
    /// (or the guest's ghost form), the boss battle UI's finish with the rewards the battle counted,
    /// the replay back to the screen, and boss-stage events in the list's rows. The map's and the
    /// monsters' bundles are past the bundle boundary: a test goes on from where their callbacks do.
    /// </summary>
    public class BossModeTests : ServerTest
    {
        LMHSceneGame m_Game;
        LMHGameUI_BossModeReady m_Screen;

        // Logs in, loads the account data as the game scene's chain does, then opens the boss-ready
        // screen, which asks for the stage list; the list's rows take it in on the next frame.
        void OpenBossModeReady()
        {
            m_Game = LoadedGame.Make();
            m_Screen = BossScene.Make(3);
            m_Game.ChangeGameMode(LMHSceneGame.eGameMode.BossModeReady);
            Assert.True(TestClient.RunUntil(() => Row(1) != null && Row(1).Selectable));
        }

        LMHBossUI_Cell Row(uint uiBossStageId)
        {
            return m_Screen.m_BossUI.m_BossUIList.GetComponentsInChildren<LMHBossUI_Cell>().FirstOrDefault(c => c.BossStageInfo != null && c.BossStageInfo.boss_stage_id == uiBossStageId);
        }

        // Picks the stage's row and starts; true once the game is in the boss battle.
        bool Enter(uint uiBossStageId)
        {
            Screens.Click(m_Screen, Row(uiBossStageId));
            Screens.Click(m_Screen, "Button_Start");
            return TestClient.RunUntil(() => m_Game.CurrentGameMode == LMHSceneGame.eGameMode.Battle_Boss);
        }

        [Fact]
        public void Enter_SendsTheScreensCharacterWeaponAndSkillSet_TheEnteredStageLandsInTheBattle()
        {
            GameServerAccount server = m_Server.Account;
            server.HuntingInfos[1].mana_point = server.Grade.max_mana_point;
            server.UserSetting.equip_weapon = 5002;
            server.UserSetting.skill_set_list[1].set_1 = 20;
            server.UserSetting.skill_set_list[1].set_2 = 0;
            server.UserSetting.skill_set_list[1].set_3 = 1;
            OpenBossModeReady();
            Assert.Equal(new uint[] { 3, 2, 1 }, m_Screen.m_BossUI.m_BossUIList.StageInfoList.Select(s => s.boss_stage_id));

            Screens.Click(LMHSubSceneGameUI.Instance.m_CharacterStatus, "BTN_Character_1");
            Screens.Click(m_Screen, "SetButton_1");
            Assert.True(Enter(1));

            GameServerAccount.BossInstance instance = server.BossInstances.Single();
            Assert.Equal((1002uL, 5002uL), (instance.CharacterId, instance.Weapon));
            Assert.Equal(new uint[] { 20, 0, 1 }, instance.Skills);
            Assert.Equal(new[] { PAProtocols.ARCACLIENT_BOSS_STAGE_LIST_REQ, PAProtocols.ARCACLIENT_ENTER_BOSS_STAGE_REQ, PAProtocols.ARCACLIENT_SAVE_USER_SETTING_REQ },
                m_Server.Server.Received.Skip(m_Server.Server.Received.Count - 3));
            Assert.Equal((1u, 5002uL, 1u), (server.UserSetting.latest_boss_stage_id, server.UserSetting.equip_weapon, server.UserSetting.last_skill_set_index));

            InstanceBossStage stage = PANetwork.Instance.GetBossStageNetwork().GetInstanceBossStage();
            Assert.Equal((instance.Stage.instance_boss_stage_id, instance.Stage.map_number, instance.Stage.monster.Count), (stage.instance_boss_stage_id, stage.map_number, stage.monster.Count));
            Assert.Equal(1u, LMHBattle.Instance.m_BattleUI_Boss.GetLatestBossStageUserSetting());
            LMHCharacter player = LMHBattle.Instance.GetBossModePlayer();
            Assert.IsType<LMHController_PlayerBossMode_Manual>(player.GetController());
            Assert.Equal((20u, null, 1u), (player.GetSkill(0).GetSkillData().m_ID, player.GetSkill(1).GetSkillData(), player.GetSkill(2).GetSkillData().m_ID));
            Assert.Empty(TestClient.NonBundleErrors());
        }

        [Fact]
        public void Enter_RefusedByTheServer_ShowsTheResultInTheMessageBox_AndStaysOnTheScreen()
        {
            OpenBossModeReady();

            // Stage 3 asks for more mana than the character has; its row can still be picked.
            Screens.Click(m_Screen, Row(3));
            Screens.Click(m_Screen, "Button_Start");
            Assert.True(TestClient.RunUntil(() => PAGlobalUI.Instance.m_Messagebox.IsShow));

            Assert.Equal(ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_MANA_POINT.ToString(), PAGlobalUI.Instance.m_Messagebox.m_UILabel_Message.text);
            Assert.Equal(PAProtocols.ARCACLIENT_ENTER_BOSS_STAGE_REQ, m_Server.Server.Received.Last());
            Assert.Empty(m_Server.Account.BossInstances);
            Assert.Equal((LMHSceneGame.eGameMode.BossModeReady, LMHGameUI_BossModeReady.eBossReadyMenuMode.MenuMode_BossSelected), (m_Game.CurrentGameMode, m_Screen.CurrentBossReadyMode));
            Assert.Empty(TestClient.NonBundleErrors());
        }

        // The battle of the entered stage from where the bundles' callbacks leave it: the battle UI
        // starts and its mission banner ends (the mission itself reads the text bundle); the player
        // kills every enemy.
        static void KillAll()
        {
            List<LMHCharacter> enemies = BossScene.Monsters();
            LMHBattle.Instance.m_BattleUI_Boss.StartUI();
            LMHBattle.Instance.m_BattleUI_Boss.OnFinishedStartMission();
            foreach (LMHCharacter enemy in enemies)
                enemy.CommandDamage(LMHBattle.Instance.GetBossModePlayer(), enemy.CharacterStatus.GetHP(), false, LMHDamageText.eDamageReflectResist.None);
        }

        [Fact]
        public void Finish_SendsTheCountedRewards_CrystalsLand_ThenReplayReselectsTheStage()
        {
            OpenBossModeReady();
            Assert.True(Enter(1));
            ulong ulCrystals = m_Server.Account.Crystals;

            KillAll();
            Assert.True(TestClient.RunUntil(() => PAGameDataManager.instance.GetCurrentAccount().AccountCrystal != ulCrystals));

            // Every copy's share of the stage's rewards and the slime's loot, counted as each died.
            GameServerAccount.BossInstance instance = m_Server.Account.BossInstances.Single();
            Assert.True(instance.Finished);
            Assert.Equal(eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_WIN, instance.PlayResult);
            Assert.Equal((170uL, 60000uL, 32uL), (instance.Reward.account_exp, instance.Reward.hunting_point, instance.Reward.crystal));
            Assert.Equal(101u, instance.Reward.item.Single().name_id);
            Assert.Equal(new[] { PAProtocols.ARCACLIENT_SAVE_USER_SETTING_REQ, PAProtocols.ARCACLIENT_FINISH_BOSS_STAGE_REQ }, m_Server.Server.Received.Skip(m_Server.Server.Received.Count - 2));

            PAGameData_Account account = PAGameDataManager.instance.GetCurrentAccount();
            Assert.Equal((ulCrystals + 32, ulCrystals + 32), (m_Server.Account.Crystals, account.AccountCrystal));
            Assert.Equal(m_Server.Account.Grade.exp, account.AccountGrade.exp);
            Assert.Equal(3, account.AccountInventory.GetEquipItemCount());
            Assert.True(LMHBattle.Instance.m_BattleUI_Boss.m_GO_PopUp_Result.activeSelf);

            // Replay: back on the screen, the new list's stage 1 is selected again.
            LMHBossUI_Cell selected = m_Screen.m_BossUI.m_BossUIList.m_GO_SelectedBossUICell;
            BossStageInfo before = selected.BossStageInfo;
            Screens.Click(LMHBattle.Instance.m_BattleUI_Boss, "Replay");
            Assert.True(TestClient.RunUntil(() => selected.BossStageInfo != before));
            Assert.Equal((LMHSceneGame.eGameMode.BossModeReady, LMHGameUI_BossModeReady.eBossReadyMenuMode.MenuMode_BossSelected, 1u),
                (m_Game.CurrentGameMode, m_Screen.CurrentBossReadyMode, selected.BossStageInfo.boss_stage_id));
            Assert.Empty(TestClient.NonBundleErrors());
        }

        [Fact]
        public void Guest_EntersAndFinishesInTheGhostForm_WhileChancesRemain()
        {
            m_Server.Account.Characters.Clear();
            m_Server.Account.HuntingInfos.Clear();
            OpenBossModeReady();
            Assert.True(PAGameDataManager.instance.GetCurrentAccount().IsGhostUser());
            Assert.Equal(3, m_Screen.GhostChanceCount);

            Assert.True(Enter(1));
            Assert.Equal(2, m_Screen.GhostChanceCount);
            Assert.True(m_Server.Account.BossInstances.Single().Ghost);

            ulong ulCrystals = m_Server.Account.Crystals;
            KillAll();
            Assert.True(TestClient.RunUntil(() => PAGameDataManager.instance.GetCurrentAccount().AccountCrystal != ulCrystals));
            Assert.Equal(PAProtocols.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ, m_Server.Server.Received.Last());
            Assert.Equal((0uL, 32uL), (m_Server.Account.BossInstances.Single().Reward.hunting_point, PAGameDataManager.instance.GetCurrentAccount().AccountCrystal - ulCrystals));
            Assert.Empty(TestClient.NonBundleErrors());
        }

        [Fact]
        public void BossStageEvent_ChangesTheManaOfTheRowsItNames_Only()
        {
            // The account's one event: running, for the intermediate mode (stage 2's level), with
            // stage 2's event mana.
            BossStageEvent bossStageEvent = new BossStageEvent { stage_mode = BossStageEvent.eStageMode.intermediate, bonus_percent = 10 };
            bossStageEvent.extend_data_list.Add(new BossStageEvent.ExtendData { boss_stage_id = 2, original_mana = 350000, event_mana = 300000 });
            MemoryStream stream = new MemoryStream();
            new PASerializer().Serialize(stream, bossStageEvent);
            long lNow = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Event running = new Event { utc_start_unix_time = (ulong)(lNow - 3600), utc_end_unix_time = (ulong)(lNow + 86400) };
            running.event_effects.Add(new EventEffect { type = EventEffect.eEventEffectType.BOSS_STAGE, msg_raw_data = stream.ToArray() });
            m_Server.Account.Events.Clear();
            m_Server.Account.Events.Add(running);
            OpenBossModeReady();

            // The event list's reply as it reaches the scheduler, which starts the event next frame.
            ARCACLIENT_EVENT_LIST_ACK_PACKET events = new ARCACLIENT_EVENT_LIST_ACK_PACKET();
            events.events.AddRange(m_Server.Account.Events);
            PANetwork.Instance.GetEventNetwork().OnRecvList(events);
            Assert.True(TestClient.RunUntil(() => Row(2).m_GO_Event_MpUI.activeSelf));

            Assert.Equal((300000uL, false), (Row(2).BossStageInfo.required_mana_point, Row(2).m_GO_BasicMpUI.activeSelf));
            Assert.Equal((250000uL, 450000uL), (Row(1).BossStageInfo.required_mana_point, Row(3).BossStageInfo.required_mana_point));
            Assert.False(Row(1).m_GO_Event_MpUI.activeSelf || Row(3).m_GO_Event_MpUI.activeSelf || Row(1).m_GO_2DSpriteEvent.activeSelf);
            Assert.Empty(TestClient.NonBundleErrors());
        }
    }
}
