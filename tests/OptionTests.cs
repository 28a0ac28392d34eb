using Tests.Support;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The screens that make no requests: options and the tutorial flag, whose
    /// settings go to the local save, and the character status panel.
    /// </summary>
    public class OptionTests : ServerTest
    {
        [Fact]
        public void Options_VolumesNotificationAndTheTutorialFlag_ReachTheLocalSave()
        {
            GameScene.Make();
            LMHGameUI_Option option = Screens.Wire(LMHSubSceneGameUI.Instance.m_Option);
            Screens.ChangeGameMode(LMHSceneGame.eGameMode.Option);

            // The sliders call their handlers on a change (NGUI's onChange); the notification
            // button sends its toggle message.
            option.m_UISlider_BgmVol.value = 0.4f;
            option.OnBgmVolChanged();
            option.m_UISlider_FxVol.value = 0.6f;
            option.OnFxVolChanged();
            option.gameObject.SendMessage("OnToggleButtonClick", new GameObject(f.PartitionEditor.OpenAspect(33305)), SendMessageOptions.RequireReceiver);
            Assert.True(option.m_GO_ButtonNotiSystem_Off.activeSelf);
            Assert.Empty(TestClient.Errors);

            // Leaving the options for the battle goes to the tutorial the first time (its page
            // bundle is not made), which marks it as seen; the application's pause saves.
            Screens.Click(option, f.PartitionEditor.OpenAspect(27118));
            Assert.True(TestClient.RunUntil(() => LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.Tutorial));
            Host.Pause(true);

            // A fresh store reads the save back.
            f.StoreHelper.Instance = new f.StoreHelper();
            f.StoreHelper.Instance.initializeStore();
            Assert.Equal(0.4f, f.StoreHelper.Instance.BGM_Vol);
            Assert.Equal(0.6f, f.StoreHelper.Instance.Fx_Vol);
            Assert.False(f.StoreHelper.Instance.NotySystem_On);
            Assert.True(f.StoreHelper.Instance.Tutorial_Finished);
        }

        [Fact]
        public void Tutorial_FromTheOptions_PagesToTheLastPage_AndItsArrowGoesBackToTheOptions()
        {
            GameScene.Make();
            LMHGameUI_Tutorial tutorial = Screens.Wire(LMHSubSceneGameUI.Instance.m_Tutorial);
            tutorial.m_TextureAssetBundleNames = new[] { "tutorial_01", "tutorial_02", "tutorial_03" };
            // The bundle config lists the scene's pages (their bundles are not made).
            foreach (string strPage in tutorial.m_TextureAssetBundleNames)
                PAPersistent.Instance.m_dictBundleConfig[strPage + ".unity3d"] = strPage;
            LMHGameUI_Option option = Screens.Wire(LMHSubSceneGameUI.Instance.m_Option);
            Screens.ChangeGameMode(LMHSceneGame.eGameMode.Option);
            Screens.Click(option, f.PartitionEditor.OpenAspect(33183));
            Assert.True(TestClient.RunUntil(() => LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.Tutorial));

            // Each page's failed load (its NoFile box) lets the next press page on.
            for (int nPage = 1; nPage <= 3; nPage++)
            {
                Assert.True(TestClient.RunUntil(() => TestClient.Errors.Contains("NoFile : tutorial_0" + nPage + "_l.d")));
                Host.RunFrame();
                if (nPage < 3)
                    tutorial.gameObject.SendMessage("OnButtonPress", new GameObject("Button_Right"), SendMessageOptions.RequireReceiver);
            }
            Assert.True(tutorial.m_TweenScale_Start.gameObject.activeSelf);
            Assert.False(tutorial.m_LMButtonScale_SkipButton.gameObject.activeSelf);

            tutorial.gameObject.SendMessage("OnButtonPress", new GameObject("Button_Right"), SendMessageOptions.RequireReceiver);
            Assert.True(TestClient.RunUntil(() => LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.Option));
            Assert.Empty(TestClient.NonBundleErrors());
        }

        [Fact]
        public void Credits_WhoseImagesFailToLoad_StillScroll()
        {
            GameScene.Make();
            LMHGameUI_Option option = Screens.Wire(LMHSubSceneGameUI.Instance.m_Option);
            option.m_GO_TextureCredit = Scene.Child<UITexture>(option.transform, "TextureCredit").gameObject;
            // The credit text of the text bundle: two images, whose bundles are listed in the bundle
            // config but not made.
            typeof(PADataManager).GetField("m_aCreditTextBytes", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(PADataManager.Instance, System.Text.Encoding.UTF8.GetBytes("[p]credit_01,640,200\n[p]credit_02,640,200\n"));
            foreach (string strImage in new[] { "credit_01", "credit_02" })
                PAPersistent.Instance.m_dictBundleConfig[strImage] = strImage;
            Screens.ChangeGameMode(LMHSceneGame.eGameMode.Option);

            Screens.Click(option, f.PartitionEditor.OpenAspect(33214));
            Assert.True(TestClient.RunUntil(() => option.m_GO_Credit.activeSelf));
            // Each image's failed load is logged (the code's own error line), and nothing else.
            Assert.Equal(new[] { f.PartitionEditor.OpenAspect(33450), f.PartitionEditor.OpenAspect(33450) }, TestClient.NonBundleErrors());
        }

        [Fact]
        public void CharacterStatus_ShowsTheSelectedHeroAndSwitchesHeroes()
        {
            LoadedGame.Make();
            LMHSubSceneGameUI sub = LMHSubSceneGameUI.Instance;
            LMHGameUI_CharacterStatus status = Screens.Wire(sub.m_CharacterStatus);
            status.m_CharacterSelectButton = Screens.Parts<LMUIButtonImage>(status.transform, "BTN_Character_", 3);
            sub.OpenCharacterStatus();
            Assert.Equal(m_Server.Account.Characters[0].name, status.m_UILabel_CharacterName.text);

            Screens.Click(status, status.m_CharacterSelectButton[1]);
            Assert.Equal(m_Server.Account.Characters[1].name, status.m_UILabel_CharacterName.text);
            Assert.Equal(1, PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacterIdx());
            Assert.Empty(TestClient.Errors);
        }
    }
}
