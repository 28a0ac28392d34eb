using UnityEngine;

namespace Tests.Support
{
    /// <summary>
    /// The game scene (v2Scene100_Game with GameSubUI) as its bundle scenes would make it, with blank
    /// widgets: LMHSceneGame, LMHSubSceneGameUI with its screens (each on its own UIPanel; its object is its
    /// m_GO_SubUI, under the sub scene's root), LMHBattle with its battle UIs (the normal one, with its
    /// three character buttons, hidden until its battle starts; the boss one's buff icon row with its
    /// icon template; the level-up emitters are inactive templates, the firework one with a colour
    /// and a sprite particle), PASoundManager with the camera's AudioListener, and LMHDataTableManager
    /// with the shipped tables.
    /// LMHSceneGame's and LMHSubSceneGameUI's Starts are left off: they join the scene to PAPersistent's
    /// scene loading, which starts the battle's bundle loads (LMHSceneGame.OnLoadedSubSceneGameUI). The
    /// sub UI is joined here as OnLoadedSubSceneGameUI does first (InitializeSubUI); a test goes on
    /// from where the battle's last bundle callback does (LMHSceneGame.OnBattleStartCompleted).
    /// The tutorial screen gets a page bundle name and a skip button, as its scene gives them; opening
    /// it asks for that bundle, which is not made, so the loader's error box follows a few frames later.
    /// </summary>
    public static class GameScene
    {
        public static LMHSceneGame Make()
        {
            TestClient.MakeDataTables();
            Scene.Make<AudioListener>();
            Scene.Make<PASoundManager>();
            LMHBattle battle = Scene.Make<LMHBattle>(b =>
            {
                b.m_BattleUI_Normal.m_CharacterButtons = new LMHBattleUI_Normal.cCharacterButton[3];
                for (int i = 0; i < 3; i++)
                    b.m_BattleUI_Normal.m_CharacterButtons[i] = new LMHBattleUI_Normal.cCharacterButton { m_UISprite_Character = Scene.Child<UISprite>(b.m_BattleUI_Normal.transform, "Character" + i), m_UISprite_Selected = Scene.Child<UISprite>(b.m_BattleUI_Normal.transform, "Selected" + i) };
                b.m_Emitter.gameObject.SetActive(false);
                b.m_Emitter2.gameObject.SetActive(false);
                b.m_Emitter2.m_ColorList = new[] { Color.white };
                b.m_Emitter2.m_GO_Particle.AddComponent<SpriteRenderer>();
                b.m_BattleUI_Boss.m_BuffIconManager = Scene.Child<LMHBuffIconManager>(b.m_BattleUI_Boss.transform, "BuffIcons");
                b.m_BattleUI_Boss.m_BuffIconManager.m_BuffIcon = Scene.Child<LMHBuffIcon>(b.m_BattleUI_Boss.m_BuffIconManager.transform, "BuffIcon");
            });
            battle.m_BattleUI_Normal.HideUI();

            LMHSceneGame game = Scene.Make<LMHSceneGame>();
            game.enabled = false;

            GameObject root = new GameObject("GameSubUI");
            LMHSubSceneGameUI sub = Scene.Make<LMHSubSceneGameUI>(s =>
            {
                s.m_GO_SubUI = s.gameObject;
                s.transform.parent = root.transform;
                foreach (LMHGameUI screen in new LMHGameUI[] { s.m_Login, s.m_Option, s.m_Account, s.m_TamGame, s.m_LuckyPaper, s.m_BossModeReady, s.m_SkillBook, s.m_NewSkillBook, s.m_Blacksmith, s.m_NewBlacksmith, s.m_Tutorial })
                    screen.gameObject.AddComponent<UIPanel>();
                s.m_Tutorial.m_TextureAssetBundleNames = new[] { "tutorial_01" };
                s.m_Tutorial.m_LMButtonScale_SkipButton = Scene.Child<LMUIButtonScale>(s.m_Tutorial.transform, "Button_Skip");
            });
            sub.enabled = false;
            sub.InitializeSubUI();
            Host.RunFrame(); // the Starts of the others
            return game;
        }
    }
}
