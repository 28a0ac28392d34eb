using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;

namespace Tests.Support
{
    /// <summary>
    /// The client as its scenes make it, for tests of its jobs past the bundle boundary. Start clears
    /// the engine stand-in's scene and the client's singletons (Reset), then makes the managers' PADataManager
    /// and the global UI's PAGlobalUI as their bundle-loaded scenes would, and the first scene's
    /// PAPersistent and PAGCM; PAPersistent.Start makes PANetwork and its LateUpdate ticks it every
    /// frame, as in the game.
    /// </summary>
    public static class TestClient
    {
        /// <summary>Every error logged since Start (Debug.LogError, exceptions the frame loop caught).</summary>
        public static readonly List<string> Errors = new List<string>();

        /// <summary>
        /// The errors less the bundle loader's own: past the bundle boundary the bundles a scene asks
        /// for (a screen's banners, the battle's map, the loader's shared bundles) fail to load, which
        /// the loader logs, some every frame from then on.
        /// </summary>
        public static List<string> NonBundleErrors()
        {
            return Errors.FindAll(e => !e.StartsWith("NoFile") && !e.Contains("LMHAssetBundleManager."));
        }

        public static void Start(string strSaveFolder = null)
        {
            Reset(strSaveFolder);
            Errors.Clear();
            Host.Logged = (text, isError) => { if (isError) Errors.Add(text); };
            MakeDataManager();
            Scene.Make<PAGlobalUI>(ui => WireMessageBoxes(ui.m_Messagebox, ui.m_Messagebox_Network, ui.m_Messagebox_NetworkRetry, ui.m_Messagebox_Quit));
            Host.RunFrame(); // PAGlobalUI.Update finds PADataManager: onDataManagerLoaded (Instance, the local save)
            Scene.Make<PAGCM>();
            Scene.Make<PAPersistent>(p => p.m_TextAsset_BundleConfig = Host.LoadTextAsset(DataFile("BundleConfig.txt")));
            Host.RunFrame(); // PAPersistent.Start: server config, PANetwork
        }

        /// <summary>The engine stand-in's scene cleared, a new local save folder (or the one given), the client's singletons reset.</summary>
        public static void Reset(string strSaveFolder = null)
        {
            Host.Reset();
            Host.PersistentDataPath = strSaveFolder ?? Directory.CreateTempSubdirectory("client").FullName;
            PAGameDataManager.instance = new PAGameDataManager();
            f.StoreHelper.Instance = new f.StoreHelper();
            new LMNetworkManager();
            PAGlobalUI.Instance = null;
            PAPersistent.Instance = null;
            PANetwork.Instance = null;
            LMHDataTableManager.Instance = null;
            LMHSceneGame.Instance = null;
            LMHSubSceneGameUI.Instance = null;
            LMHBattle.Instance = null;
            PASoundManager.Instance = null;
            typeof(LMHEventScheduler).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        /// <summary>
        /// The managers scene's PADataManager, left inactive (its Awake would ask for the text bundle),
        /// made the instance as its text-bundle callback (onLocalizationTextLoaded) does; its text
        /// tables stay empty, so GetText gives null.
        /// </summary>
        public static PADataManager MakeDataManager()
        {
            GameObject go = new GameObject("PADataManager");
            go.SetActive(false);
            PADataManager manager = go.AddComponent<PADataManager>();
            typeof(PADataManager).GetField("m_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, manager);
            return manager;
        }

        /// <summary>The scene gives each message box button a label, the message panel a scroll view and the message label a collider.</summary>
        public static void WireMessageBoxes(params LMHMessageBox[] boxes)
        {
            foreach (LMHMessageBox box in boxes)
            {
                foreach (GameObject button in new[] { box.m_GO_ButtonCenter, box.m_GO_ButtonLeft, box.m_GO_ButtonRight })
                    Scene.Child<UILabel>(button.transform, "Label");
                box.m_UIPanel_MessageLabel.gameObject.AddComponent<UIScrollView>();
                box.m_UILabel_Message.gameObject.AddComponent<UnityEngine.BoxCollider>();
            }
        }

        /// <summary>The managers scene's LMHDataTableManager, its TextAssets the shipped tables, set before its Awake loads them.</summary>
        public static LMHDataTableManager MakeDataTables()
        {
            return Scene.Make<LMHDataTableManager>(m =>
            {
                m.m_TextAssetCharacterSpriteTable = Host.LoadTextAsset(DataFile("LMHCharacterSprite.csv"));
                m.m_TextAssetPlayerTable = Host.LoadTextAsset(DataFile("LMHPlayer.csv"));
                m.m_TextAssetEnemyTable = Host.LoadTextAsset(DataFile("LMHEnemy.csv"));
                m.m_TextAssetSkillTable = Host.LoadTextAsset(DataFile("LMHSkill.csv"));
                m.m_TextAssetItemTable = Host.LoadTextAsset(DataFile("LMHItem.csv"));
                m.m_TextAssetEffectTable = Host.LoadTextAsset(DataFile("LMHEffect.csv"));
            });
        }

        /// <summary>
        /// Runs frames (a short sleep between them, so the server's replies come in) until the
        /// condition holds; false if it still does not after the given seconds.
        /// </summary>
        public static bool RunUntil(Func<bool> condition, double seconds = 10)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    return false;
                Host.RunFrame();
                Thread.Sleep(1);
            }
            return true;
        }

        public static string DataFile(string name)
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "003_f", "data")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "003_f", "data", name);
        }
    }
}
