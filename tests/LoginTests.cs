/*
 * Drives the client's login paths against the test server and checks the client's data against the
 * server's account record. The paths are the game config download, a protocol version mismatch,
 * password login with device registration, the local save, the session check and refresh, wrong
 * passwords leading to the captcha form, and QQ token login from the login screen and at a fresh
 * start. Each test starts a request whose callback sets a local value, then pumps the client with
 * TestClient.RunUntil until that value changes. m_Server.Server.Received lists the protocol ids
 * the server got, in order, so the last entries show which request ended a chain.
 */
using System;
using f;
using Tests.Support;
using Xunit;

namespace Tests
{
    public class LoginTests : ServerTest
    {
        [Fact]
        public void GameConfig_LandsInTheGameData()
        {
            bool bConnected = false;
            PANetwork.Instance.DoLoginForOnlyGameConfig(() => bConnected = true);
            Assert.True(TestClient.RunUntil(() => bConnected));

            // Each field is compared with the server's own value, so both hunting rates, the
            // enchant penalty and the two config ack fields must all arrive.
            Assert.Equal(m_Server.Account.HuntingConfig.hunting_point_per_second, PANetwork.Instance.GetHuntingConfig().hunting_point_per_second);
            Assert.Equal(m_Server.Account.HuntingConfig.mana_point_per_second, PANetwork.Instance.GetHuntingConfig().mana_point_per_second);
            Assert.Equal(m_Server.Account.EnchantmentConfig.durability_penalty, PANetwork.Instance.GetEnchantConfig().durability_penalty);
            Assert.Equal(m_Server.Account.MaxInventorySize, PANetwork.Instance.GetConfigAckPacket().max_inventory_size);
            Assert.Equal(m_Server.Account.ManaCostPerTamGame, PANetwork.Instance.GetConfigAckPacket().mana_cost_per_tam_game);
            Assert.Empty(TestClient.Errors);
        }

        [Fact]
        public void GameConfig_OfAnotherProtocolVersion_ShowsTheQuitBoxAndStops()
        {
            // The server announces version 4, which must differ from the client's, so the client
            // stops instead of finishing the handshake.
            m_Server.Server.ProtocolVersion = 4;
            bool bConnected = false;
            PANetwork.Instance.DoLoginForOnlyGameConfig(() => bConnected = true);
            Assert.True(TestClient.RunUntil(() => PAGlobalUI.Instance.m_Messagebox_Quit.IsShow));
            // Not asserted: this wait is expected to run out, so the Assert.False below shows that
            // the callback never ran.
            TestClient.RunUntil(() => bConnected, 0.5);
            Assert.False(bConnected);
        }

        [Fact]
        public void Login_AccountLandsInGameDataAndSave_ThenCheckAndRefresh()
        {
            // Another user's account, logged in before by password (so with no QQ id), is kept apart.
            PAGameData_Account other = PAGameDataManager.instance.MakeNewAccount();
            // The other account gets only a UserId, so the login below must make or pick a
            // separate account and leave this one unchanged.
            other.UserId = "other";

            // -1 is never a reply code, so RunUntil waits for the actual reply; 0 is success.
            int nResult = -1;
            PANetwork.Instance.DoLogin(TestServer.LOGIN, TestServer.PASSWORD, (code, captcha, errorNo) => nResult = code);
            Assert.True(TestClient.RunUntil(() => nResult == 0));

            PAGameData_Account account = PAGameDataManager.instance.GetCurrentAccount();
            Assert.NotSame(other, account);
            Assert.Equal("other", other.UserId);
            Assert.Equal(m_Server.Account.UserId, account.UserId);
            Assert.Equal(m_Server.Account.Session, account.Session);
            Assert.Equal(m_Server.Account.SessionSecret, account.SessionSecret);
            Assert.Equal(m_Server.Account.AccountInfo().expire_at, account.ExpireAt);
            Assert.True(PANetwork.Instance.IsLogedIn());

            dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET registered = null;
            PANetwork.Instance.DoRequestRegisterDevice(account, ack => registered = ack);
            Assert.True(TestClient.RunUntil(() => registered != null));
            Assert.Equal(dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_OK, registered.result);
            // Registration passes the device token the client holds on to the server.
            Assert.Equal(PAGCM.Instance.DeviceToken, m_Server.Account.DeviceToken);

            // The local save, read back by a fresh store, holds the account.
            PAGameDataManager.instance = new PAGameDataManager();
            // The data manager is replaced before the store reads the save, so the session checked
            // next can only have come from the local save.
            f.StoreHelper.Instance = new f.StoreHelper();
            f.StoreHelper.Instance.initializeStore();
            Assert.Equal(m_Server.Account.Session, PAGameDataManager.instance.GetCurrentAccount().Session);

            // The stored session checks out; once expired, the check asks for a refresh, which
            // brings a new session.
            nResult = -1;
            PANetwork.Instance.DoLoginCheck(-1, (code, errorNo) => nResult = code);
            Assert.True(TestClient.RunUntil(() => nResult == 0));

            string strOldSession = m_Server.Account.Session;
            // Expiring the session on the server makes the next check answer with a refresh, which
            // issues a new session.
            m_Server.Account.ExpireAt = DateTime.UtcNow;
            nResult = -1;
            PANetwork.Instance.DoLoginCheck(-1, (code, errorNo) => nResult = code);
            Assert.True(TestClient.RunUntil(() => nResult == 0));
            Assert.NotEqual(strOldSession, m_Server.Account.Session);
            Assert.Equal(m_Server.Account.Session, PAGameDataManager.instance.GetCurrentAccount().Session);
            // The last two requests must be the check and then the refresh, in that order.
            Assert.Equal(new[] { PAProtocols.ARCACLIENT_LOGIN_CHECK_REQ, PAProtocols.ARCACLIENT_LOGIN_REFRESH_REQ }, m_Server.Server.Received.GetRange(m_Server.Server.Received.Count - 2, 2));
            Assert.Empty(TestClient.Errors);
        }

        [Fact]
        public void Login_WithAWrongPassword_IsRefusedWithItsCode_ThenAsksForTheCaptchaForm()
        {
            int nResult = -1;
            string strCaptchaKey = null;
            // One delegate serves every attempt, keeping both the code and the captcha key of the
            // latest reply.
            PANetwork_Login.OnLoginDelegate onLogin = (code, captchaKey, errorNo) => { nResult = code; strCaptchaKey = captchaKey; };

            PANetwork.Instance.DoLogin(TestServer.LOGIN, "wrong", onLogin);
            Assert.True(TestClient.RunUntil(() => nResult != -1));
            Assert.Equal((int)dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_WRONG_PW, nResult);
            Assert.Null(PAGameDataManager.instance.GetCurrentAccount());
            Assert.False(PANetwork.Instance.IsLogedIn());

            // The third wrong password in a row asks for a captcha; the captcha form then logs in.
            for (int i = 0; i < 2; i++)
            {
                // Reset before each attempt, or RunUntil would return at once on the previous
                // attempt's code.
                nResult = -1;
                PANetwork.Instance.DoLogin(TestServer.LOGIN, "wrong", onLogin);
                Assert.True(TestClient.RunUntil(() => nResult != -1));
            }
            // One wrong password before the loop and two in it make three, and the third reply
            // asks for a captcha instead of WRONG_PW.
            Assert.Equal((int)dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_CHATCHA_REQUIRED, nResult);
            Assert.Equal(m_Server.Account.CaptchaKey, strCaptchaKey);

            nResult = -1;
            // The key comes from the refusal and the text from the server's record, which together
            // pass the captcha.
            PANetwork.Instance.DoLoginCaptcha(TestServer.LOGIN, TestServer.PASSWORD, strCaptchaKey, m_Server.Account.CaptchaText, onLogin);
            Assert.True(TestClient.RunUntil(() => nResult != -1));
            Assert.Equal(0, nResult);
            Assert.True(PANetwork.Instance.IsLogedIn());
        }

        /// <summary>
        /// The login screen's start signs in to QQ through the Android bridge; its token logs in, and
        /// the device check, the account's data and the battle mode follow (a first run's is the
        /// tutorial). The account is stored with its QQ id: a fresh start's login check asks the
        /// bridge for a token again and logs in with it.
        /// </summary>
        [Fact]
        public void LoginScreen_SignsInToQQ_AndLogsInByToken_AsDoesTheFreshStartsCheck()
        {
            LoginScreen();
            // A first run's battle mode is the tutorial, so reaching it shows that login, the
            // device check and the account's data all completed.
            Assert.True(TestClient.RunUntil(() => LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.Tutorial));
            Assert.Equal(m_Server.Account.Session, PAGameDataManager.instance.GetCurrentAccount().Session);
            Assert.Equal(PAProtocols.ARCACLIENT_USER_SETTING_REQ, m_Server.Server.Received[m_Server.Server.Received.Count - 1]);
            Assert.Empty(TestClient.Errors);

            string strOldSession = m_Server.Account.Session;
            // Taken before the restart, so TestClient.Start reads the same save the login wrote.
            string strSaveFolder = UnityEngine.Host.PersistentDataPath;
            LMNetworkManager.instance.Disconnect();
            TestClient.Start(strSaveFolder);
            // The stored QQ id is the bridge's: QQ_OPENID when set, otherwise the fallback shown.
            Assert.Equal(Environment.GetEnvironmentVariable("QQ_OPENID") ?? "qq-20001", PAGameDataManager.instance.GetCurrentAccount().QQId);
            Assert.True(TestClient.RunUntil(() => PANetwork.Instance.IsLogedIn()));
            Assert.NotEqual(strOldSession, m_Server.Account.Session);
            Assert.Equal(m_Server.Account.Session, PAGameDataManager.instance.GetCurrentAccount().Session);
            Assert.Equal(PAProtocols.ARCACLIENT_LOGIN_TOKEN_REQ, m_Server.Server.Received[m_Server.Server.Received.Count - 1]);
            // The fresh start logs in by a new token and never sends a session check.
            Assert.DoesNotContain(PAProtocols.ARCACLIENT_LOGIN_CHECK_REQ, m_Server.Server.Received);
            Assert.Empty(TestClient.Errors);
        }

        [Fact]
        public void LoginScreen_SignInOfAnotherQQId_IsRefused_WithTheMessageBox()
        {
            // The sign-in signs in another QQ id than the one the server (made first) read.
            string strQQId = Environment.GetEnvironmentVariable("QQ_ID");
            // The server read QQ_ID when it was made; the bridge now reads this value, its id plus
            // one, which needs the server's QQId to parse as a uint.
            Environment.SetEnvironmentVariable("QQ_ID", (uint.Parse(m_Server.Account.QQId) + 1).ToString());
            try
            {
                // The text is registered under its own key, so the message box shows the key
                // itself.
                LoadedGame.Texts(PADataManager.PADataType.CommonText, "LobbyLogInMore1");
                LoginScreen();
                Assert.True(TestClient.RunUntil(() => PAGlobalUI.Instance.m_Messagebox.IsShow));
                Assert.Equal("LobbyLogInMore1", LoadedGame.Message());
                Assert.Equal(PAProtocols.ARCACLIENT_LOGIN_TOKEN_REQ, m_Server.Server.Received[m_Server.Server.Received.Count - 1]);
                // The refused login stores no account.
                Assert.Equal(0, PAGameDataManager.instance.GetAccountCount());
                Assert.False(PANetwork.Instance.IsLogedIn());
                Assert.Empty(TestClient.Errors);
            }
            finally
            {
                // Restores the earlier value, or removes the variable if it was unset, so later
                // tests see the id the server expects.
                Environment.SetEnvironmentVariable("QQ_ID", strQQId);
            }
        }

        /// <summary>The game scene (its login screen's back button wired, as its scene does) in game mode Login.</summary>
        static void LoginScreen()
        {
            GameScene.Make();
            // The back button is wired before the mode change, because the mode change runs the
            // login screen with it.
            LMHSubSceneGameUI.Instance.m_Login.m_LMUIButtonScale_BackButton = Scene.Child<LMUIButtonScale>(LMHSubSceneGameUI.Instance.m_Login.transform, "BackButton");
            Screens.ChangeGameMode(LMHSceneGame.eGameMode.Login);
        }
    }
}
