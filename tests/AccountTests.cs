using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using f;
using Tests.Support;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class AccountTests : ServerTest
    {
        static string SavePath { get { return Path.Combine(Application.persistentDataPath, PartitionEditor.OpenAspect(2332)); } }
        static readonly byte[] FixedKey = { 1, 2, 3, 4, 5, 6, 7, 8 };
        static readonly byte[] DeviceKey = StoreHelper.HexToBytes(PartitionEditor.OpenAspect(1250));

        /// <summary>A fresh data manager and store, initialized as PAGlobalUI's onDataManagerLoaded does.</summary>
        static StoreHelper ReadBack()
        {
            PAGameDataManager.instance = new PAGameDataManager();
            StoreHelper.Instance = new StoreHelper();
            StoreHelper.Instance.initializeStore();
            return StoreHelper.Instance;
        }

        [Fact]
        public void Save_FlushedOnPause_IsReadBackWhole_ByAFreshStore()
        {
            StoreHelper store = StoreHelper.Instance;
            PAGameData_Account qq = PAGameDataManager.instance.MakeNewAccount();
            qq.ServerType = 1; qq.Session = "S1"; qq.SessionSecret = "X1"; qq.ExpireAt = "1900000000"; qq.QQId = "qq-1";
            qq.SetLastSelectedCharacter_ArcaID("1002");
            qq.SetGcmRegistered(true, "device-1");
            PAGameData_Account plain = PAGameDataManager.instance.MakeNewAccount();
            plain.Session = "S2"; plain.SessionSecret = "X2"; plain.ExpireAt = "1900000001"; plain.QQId = string.Empty;
            PAGameDataManager.instance.SetCurrentAccount(plain);
            store.SetBGM_Vol(0.25f);
            store.SetFx_Vol(0.5f);
            store.ToggleNotySystem();
            store.OnTutorialStart();
            store.SetDoNotShowBanner("https://banner.example/1.png");
            DateTime bannerTime = store.DoNotShowBanner_LastTime;
            store.SetInventorySortingType(LMHGameUI_Inventory.SortingType.Magic);

            Host.Pause(true); // PAGlobalUI flushes the store

            store = ReadBack();
            List<PAGameData_Account> accounts = PAGameDataManager.instance.GetAccountList();
            Assert.Equal(2, accounts.Count);
            Assert.Equal(new object[] { 1, "S1", "X1", "1900000000", "qq-1", 1002UL, true, "device-1" },
                new object[] { accounts[0].ServerType, accounts[0].Session, accounts[0].SessionSecret, accounts[0].ExpireAt, accounts[0].QQId, accounts[0].GetLastSelectedCharacter_ArcaID(), accounts[0].GcmRegistered, accounts[0].GcmRegisteredDeviceToken });
            Assert.Equal(new object[] { 0, "S2", "X2", "1900000001", "", false }, new object[] { accounts[1].ServerType, accounts[1].Session, accounts[1].SessionSecret, accounts[1].ExpireAt, accounts[1].QQId, accounts[1].GcmRegistered });
            Assert.Same(accounts[1], PAGameDataManager.instance.GetCurrentAccount());
            Assert.Equal(new object[] { 0.25f, 0.5f, false, true, "https://banner.example/1.png", LMHGameUI_Inventory.SortingType.Magic },
                new object[] { store.BGM_Vol, store.Fx_Vol, store.NotySystem_On, store.Tutorial_Finished, store.DoNotShowBanner_URL, store.InventorySortingType });
            Assert.True((store.DoNotShowBanner_LastTime - bannerTime).Duration().TotalSeconds < 1);
            Assert.Empty(TestClient.Errors);
        }

        /// <summary>
        /// Files that pass both DES layers but are not this store's: one whose data length is garbled,
        /// one of another format (its signature's fourth character lies outside the BMP). Each is
        /// refused by the signature or data check: no stored account, the store initialized.
        /// </summary>
        [Fact]
        public void Save_DamagedOrForeign_IsRefused()
        {
            PAGameDataManager.instance.MakeNewAccount().Session = "S1";
            StoreHelper.Instance.Save();
            byte[] damaged = StoreHelper.Decrypt(StoreHelper.Decrypt(File.ReadAllBytes(SavePath), DeviceKey), FixedKey);
            BitConverter.GetBytes(-8).CopyTo(damaged, 8);
            byte[] foreign = Encoding.UTF8.GetBytes("NLM\U0001F600 another program's data");

            foreach (byte[] content in new[] { damaged, foreign })
            {
                File.WriteAllBytes(SavePath, StoreHelper.Encrypt(StoreHelper.Encrypt(content, FixedKey), DeviceKey));
                StoreHelper store = ReadBack();
                Assert.True(store.IsInitialized);
                Assert.Equal(0, PAGameDataManager.instance.GetAccountCount());
            }
        }

        [Fact]
        public void AccountScreen_Logout_UnregistersTheDevice_EndsTheSession_AndDropsTheAccountFromTheSave()
        {
            LoadedGame.Login();
            // The device as registered earlier (PAGCM's register callback marks the account).
            m_Server.Account.DeviceToken = "device-1";
            PAGameDataManager.instance.GetCurrentAccount().SetGcmRegistered(true, "device-1");
            StoreHelper.Instance.Save();

            LMHSceneGame game = GameScene.Make();
            WireAccountScreen();
            // The one text this path formats, from the text bundle (not made).
            LoadedGame.Texts(PADataManager.PADataType.CommonText, "TEXT_HOSKY_LOGIN_018");

            // The battle UI's account button: the screen checks each account, then lists it.
            game.ChangeGameMode(LMHSceneGame.eGameMode.Account);
            Assert.True(TestClient.RunUntil(() => GameObject.Find("Account_0") != null));
            Assert.Equal(m_Server.Account.Tam, PAGameDataManager.instance.GetCurrentAccount().GetTam());

            GameObject.Find("Account_0").GetComponentInChildren<LMUIButtonMessage>().OnClick();
            LMHMessageBox box = PAGlobalUI.Instance.m_Messagebox;
            // A reply's log message that comes meanwhile waits: the question keeps its two buttons.
            box.AddLogMessage("reply");
            Assert.True(box.m_GO_ButtonLeft.activeSelf && box.m_GO_ButtonRight.activeSelf && !box.m_GO_ButtonCenter.activeSelf);
            Screens.Click(box, box.m_GO_ButtonRight.transform); // its OK button
            Assert.Equal("reply", box.m_UILabel_Message.text);
            Screens.Click(box, box.m_GO_ButtonRight.transform);
            // With no account left, the screen goes on to the login screen, whose start calls the QQ
            // sign-in through the Android bridge.
            Assert.True(TestClient.RunUntil(() => game.CurrentGameMode == LMHSceneGame.eGameMode.Login));
            Assert.Equal(0, PAGameDataManager.instance.GetAccountCount());

            Assert.Equal(new[] { PAProtocols.ARCACLIENT_UNREGISTER_DEVICE_REQ, PAProtocols.ARCACLIENT_LOGOUT_REQ }, m_Server.Server.Received.GetRange(m_Server.Server.Received.Count - 2, 2));
            Assert.Null(m_Server.Account.Session);
            Assert.Null(m_Server.Account.DeviceToken);
            ReadBack();
            Assert.Equal(0, PAGameDataManager.instance.GetAccountCount());
            Assert.Empty(TestClient.Errors);
        }

        /// <summary>
        /// The live account (current) and two whose session has ended (the add button off at three):
        /// their checks fail and drop them, the screen starts again, lists the live one and turns the
        /// add button on; a character slot's button on its card switches the account to that character.
        /// </summary>
        [Fact]
        public void AccountScreen_DropsAnEndedAccount_ListsTheLiveOne_AndASlotSelectsItsCharacter()
        {
            LoadedGame.Login();
            PAGameDataManager.instance.MakeNewAccount().Session = "ended";
            PAGameDataManager.instance.MakeNewAccount().Session = "ended";
            LMHSceneGame game = GameScene.Make();
            WireAccountScreen();

            game.ChangeGameMode(LMHSceneGame.eGameMode.Account);
            Assert.True(TestClient.RunUntil(() => GameObject.Find("Account_0") != null));
            PAGameData_Account live = PAGameDataManager.instance.GetCurrentAccount();
            Assert.Equal((1, m_Server.Account.Session), (PAGameDataManager.instance.GetAccountCount(), live.Session));
            Assert.True(LMHSubSceneGameUI.Instance.m_Account.m_UIButtonImage_Login.isEnabled);

            Transform lyra = GameObject.Find("Account_0").transform.FindChild(PADataTableManager.LMHFactoryText.GetTranslateString(21806) + 1);
            LoadedGame.Button(lyra, "Button_SelectCharacterSlot1", LMHSubSceneGameUI.Instance.m_Account).OnClick();
            Assert.Equal(1002ul, live.GetLastSelectedCharacter_ArcaID());
            Assert.Empty(TestClient.Errors);
        }

        /// <summary>
        /// The account screen's widgets its scene wires: the card template (with its character card
        /// and, three levels down, its delete button sending to the screen), the add button and the
        /// scroll area, each with its collider; and the login screen's back button.
        /// </summary>
        static void WireAccountScreen()
        {
            LMHGameUI_Account screen = LMHSubSceneGameUI.Instance.m_Account;
            LMHAccount card = Scene.Child<LMHAccount>(screen.transform, "Account");
            card.m_Character_0 = Scene.Child<LMHAccount_Character>(card.transform, "Character");
            Transform buttons = Scene.Child<Transform>(Scene.Child<Transform>(card.transform, "Head"), "Buttons");
            Scene.Child<LMUIButtonMessage>(buttons, "Button_Delete").m_objButtonTarget = screen.gameObject;
            screen.m_Account_0 = card;
            screen.m_UIButtonImage_Login = Scene.Child<LMUIButtonImage>(screen.transform, "Button_NewLogin");
            screen.m_UIButtonImage_Login.gameObject.AddComponent<BoxCollider>();
            screen.m_UISprite_ScrollArea.gameObject.AddComponent<BoxCollider>();
            LMHSubSceneGameUI.Instance.m_Login.m_LMUIButtonScale_BackButton = Scene.Child<LMUIButtonScale>(LMHSubSceneGameUI.Instance.m_Login.transform, "BackButton");
        }
    }
}
