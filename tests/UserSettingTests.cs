using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The user setting's auto-mode save, through PANetwork_2_UserSetting as the boss battle's auto
    /// button calls it (LMHBattleUI_Boss), against the game server stand-in.
    /// </summary>
    public class UserSettingTests : ServerTest
    {
        [Fact]
        public void AutoModeSave_StoresTheFlag_WithTheRestOfTheLoadedSetting()
        {
            LoadedGame.Make();

            bool bSaved = false;
            PANetwork.Instance.GetUserSettingNetwork().DoRequestSaveUserSetting_AutoMode(true, () => bSaved = true);
            Assert.True(TestClient.RunUntil(() => bSaved));

            Assert.True(m_Server.Account.UserSetting.is_auto_attack);
            Assert.Equal(5001ul, m_Server.Account.UserSetting.equip_weapon);
            Assert.Equal(20u, m_Server.Account.UserSetting.skill_set_list[0].set_2);
        }
    }
}
