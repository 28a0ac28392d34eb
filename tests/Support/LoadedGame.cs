using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Tests.Support
{
    /// <summary>
    /// The game scene (GameScene.Make) after a login, with the account's data loaded by the scene's
    /// own chain (ProcessBattleNetworkInit, as the login screen runs it after a login, in
    /// LMHGameUI_Login.OnRegisterDeviceComplete, and the scene after its login check and on an
    /// account change), and no game mode yet: the test changes to the mode of its screen.
    /// </summary>
    public static class LoadedGame
    {
        public static LMHSceneGame Make()
        {
            Login();
            LMHSceneGame game = GameScene.Make();
            bool bLoaded = false;
            game.ProcessBattleNetworkInit(() => bLoaded = true);
            Assert.True(TestClient.RunUntil(() => bLoaded));
            return game;
        }

        /// <summary>Logs in to the stand-in server's account, which becomes the current one.</summary>
        public static void Login()
        {
            int nResult = -1;
            PANetwork.Instance.DoLogin(TestServer.LOGIN, TestServer.PASSWORD, (code, captcha, errorNo) => nResult = code);
            Assert.True(TestClient.RunUntil(() => nResult == 0));
        }

        /// <summary>Clicks the cell's button (the LMUIButtonMessage under it) and runs until the request it sends has its reply.</summary>
        public static void Press(Component cell)
        {
            cell.GetComponentInChildren<LMUIButtonMessage>().OnClick();
            Assert.True(TestClient.RunUntil(() => !PAGlobalUI.Instance.IsShowingNetworkIndicator()));
        }

        /// <summary>A button under `parent` that sends OnButtonClick to `target`, as the scene's buttons do.</summary>
        public static LMUIButtonMessage Button(Transform parent, string name, Component target)
        {
            LMUIButtonMessage button = Scene.Child<LMUIButtonMessage>(parent, name);
            button.m_objButtonTarget = target.gameObject;
            return button;
        }

        /// <summary>
        /// The component's labels (PAUILabel, the client's own widget, which Scene leaves unset on a
        /// component it makes inside another) as its scene gives them: blank, each under it.
        /// </summary>
        public static void Labels(Component component)
        {
            foreach (FieldInfo field in component.GetType().GetFields())
                if (field.FieldType == typeof(PAUILabel) && (object)field.GetValue(component) == null)
                    field.SetValue(component, Scene.Child<PAUILabel>(component.transform, field.Name));
        }

        /// <summary>
        /// The text bundle is past the boundary, so the data manager's tables are empty and a screen's
        /// format of a text it looks up has none: the table of the type gets a placeholder for each
        /// of the keys, the key itself, as its onLocalizationTextLoaded would read the text. The table
        /// is returned for a text a test gives as a format.
        /// </summary>
        public static Dictionary<string, string> Texts(PADataManager.PADataType type, params string[] keys)
        {
            Dictionary<string, string> table = (Dictionary<string, string>)typeof(PADataManager).GetField(type.ToString(), BindingFlags.Instance | BindingFlags.NonPublic).GetValue(PADataManager.Instance);
            foreach (string key in keys)
                table[key] = key;
            return table;
        }

        /// <summary>The message the global message box shows.</summary>
        public static string Message()
        {
            return PAGlobalUI.Instance.m_Messagebox.m_UILabel_Message.text;
        }
    }
}
