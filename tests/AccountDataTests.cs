/*
 * Logs in, builds the game scene, fires the battle's last bundle callback and runs the client
 * until the scene enters the tutorial mode. It then compares the account data the client now holds
 * with the test server's account, field by field. Last, it checks that the final seven requests
 * the server received are the account-loading requests, in order.
 */
using System;
using Tests.Support;
using Xunit;

namespace Tests
{
    public class AccountDataTests : ServerTest
    {
        [Fact]
        public void GameScene_AfterLogin_LoadsTheAccountData_ThenChangesToTheTutorial()
        {
            LoadedGame.Login();
            // Once the battle's bundles are in (their last callback), the game scene checks the stored
            // login and loads the account's data; a first run goes on to the tutorial.
            LMHSceneGame game = GameScene.Make();
            game.OnBattleStartCompleted();
            // The result of RunUntil is asserted, so a scene that never reaches Tutorial fails the
            // test here.
            Assert.True(TestClient.RunUntil(() => game.CurrentGameMode == LMHSceneGame.eGameMode.Tutorial));

            GameServerAccount server = m_Server.Account;
            PAGameData_Account account = PAGameDataManager.instance.GetCurrentAccount();
            Assert.Equal(server.Characters.Count, account.GetCharacterCount());
            Assert.Equal(server.Characters[1].name, account.GetCharacter(1).arcaCharacter.name);
            Assert.Equal(server.Grade.grade, account.AccountGrade.grade);
            Assert.Equal(server.Crystals, account.AccountCrystal);
            Assert.Equal((int)server.HuntingInfos[0].perfect_gems, account.GetCharacter(0).PerfectGemCount);
            // The server time is only compared with the clock to within five seconds, so the check
            // holds whenever the test runs.
            Assert.True(Math.Abs((PAGameDataManager.instance.CurrentServerTime - DateTime.UtcNow).TotalSeconds) < 5);
            Assert.Equal(server.Tam, account.GetTam());
            Assert.Equal(server.Inventory.equipment_list.Count, account.AccountInventory.GetEquipItemCount());
            // The count is cast so that both sides compare as the same type as the amount.
            Assert.Equal(server.Inventory.supply_list[0].amount, (ulong)account.AccountInventory.GetSupplyItemCount_Enchant());
            Assert.Equal(server.Skills.Count, account.GetSkillGroups().Count);
            Assert.Equal(server.UserSetting.skill_set_list[0].set_2, account.GetSkillSlot(0, 1).m_uiGroupID);
            Assert.Equal(server.UserSetting.equip_weapon, LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId);
            Assert.True(f.StoreHelper.Instance.Tutorial_Finished);
            // Only the last seven received requests are checked, so the login's earlier requests
            // can come before them. The order of the seven must still match exactly.
            Assert.Equal(new[] { PAProtocols.ARCACLIENT_LOGIN_CHECK_REQ, PAProtocols.ARCACLIENT_CHARACTER_LIST_REQ, PAProtocols.ARCACLIENT_HUNTING_INFO_REQ, PAProtocols.ARCACLIENT_TAM_INFO_REQ,
                PAProtocols.ARCACLIENT_ACCOUNT_INVENTORY_REQ, PAProtocols.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ, PAProtocols.ARCACLIENT_USER_SETTING_REQ },
                m_Server.Server.Received.GetRange(m_Server.Server.Received.Count - 7, 7));
            Assert.Empty(TestClient.Errors);
        }
    }
}
