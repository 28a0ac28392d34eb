using System;
using System.Diagnostics;
using System.IO;
using Tests.Support;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The start as the host example (Player/Scenes.cs) joins it: the first scene, the update scene,
    /// the age-grade screen and the patch run against a temporary update folder, up to the loading of
    /// the global UI, whose bundles are not there ("NoFile" in the update scene's message box).
    /// </summary>
    public class StartTests : IDisposable
    {
        const string NoGlobalUI = "\"NoFile : e37d8456f880de6a4bfa277ea167a859_l.d\" [Quit]";

        readonly string m_Folder = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"));

        public StartTests()
        {
            // A fresh process: no account left by another test (its login check would connect).
            TestClient.Reset(Path.Combine(m_Folder, "data"));
            PAGCM.Instance = null;
            PASceneUpdate.Instance = null;
            Host.UpdateFolder = Path.Combine(m_Folder, "update");
            Host.LevelLoader = (name, additive) => Scenes.Load(name, additive);
        }

        public void Dispose()
        {
            Host.Quit();
            Host.Reset();
            Directory.Delete(m_Folder, true);
        }

        [Fact]
        public void Start_PatchesFromTheUpdateFolderAndGoesOnToTheGlobalUI()
        {
            Offer(PAVersion.version);
            string patch = Path.Combine(Host.UpdateFolder, "files", "resource", "patch.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(patch));
            File.WriteAllText(patch, "newer");

            LMHMessageBox box = StartUntilMessageBox();
            PASceneUpdate update = PASceneUpdate.Instance;
            Assert.Equal("CN ver.1.24.1 (03-22 12:20", update.m_UILabel_ClientVersion.text);
            Assert.Equal("\"" + string.Format(update.String_UpdateConfirm, 0.01) + "\" [Quit] [Download]", Scenes.Shows(box));

            // The player presses Download (NGUI's button message to the box).
            Screens.Click(box, box.m_GO_ButtonRight.transform);
            Assert.True(RunUntil(() => update.m_UILabel_UpdateProcessing.text.StartsWith("Downloading the update")));
            Assert.True(RunUntil(() => box.IsShow));

            // UC_STATE_COMPLETE: the file is installed, the label cleared and the global UI asked for.
            Assert.Equal("newer", File.ReadAllText(Path.Combine(Host.PersistentDataPath, "resource", "patch.txt")));
            Assert.Equal(string.Empty, update.m_UILabel_UpdateProcessing.text);
            Assert.Equal(NoGlobalUI, Scenes.Shows(box));
        }

        [Theory]
        [InlineData("1.23.0", NoGlobalUI)]
        [InlineData("1.25.0", "\"A new version is available. Please update the game.\" [Quit] [Update]")]
        public void Start_GoesOnOnlyWhenTheReleaseIsNotNewerThanTheClient(string release, string shown)
        {
            Offer(release);

            Assert.Equal(shown, Scenes.Shows(StartUntilMessageBox()));
        }

        void Offer(string release)
        {
            Directory.CreateDirectory(Host.UpdateFolder);
            File.WriteAllText(Path.Combine(Host.UpdateFolder, "version.txt"), "version = " + release + "\nurl = https://store.example/app\n");
        }

        // The player opens the first scene of the build; frames run until the update scene shows a message box.
        LMHMessageBox StartUntilMessageBox()
        {
            Application.LoadLevel(Scenes.Persistent);
            LMHMessageBox box = null;
            Assert.True(RunUntil(() => (box = UnityEngine.Object.FindObjectOfType<LMHMessageBox>()) != null && box.IsShow));
            return box;
        }

        // Frames at 60 per second until the condition holds; the updater runs on its own thread, so
        // the limit is in real time.
        static bool RunUntil(Func<bool> condition)
        {
            for (Stopwatch clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < 20; Host.RunFrame())
                if (condition())
                    return true;
            return condition();
        }
    }
}
