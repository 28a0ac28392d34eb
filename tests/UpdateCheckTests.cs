using System;
using System.IO;
using Tests.Support;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The version check on resume: PAGlobalUI's resume runs LMUpdateCheck a second later
    /// against the update folder (the UCUpdater stand-in); a release newer than the client opens the
    /// quit box, an older one lets the game go on.
    /// </summary>
    public class UpdateCheckTests : IDisposable
    {
        readonly string m_Folder = Directory.CreateTempSubdirectory("update").FullName;

        public UpdateCheckTests()
        {
            TestClient.Start();
            Host.UpdateFolder = m_Folder;
        }

        public void Dispose()
        {
            Host.Quit();
            Host.Reset();
            Directory.Delete(m_Folder, true);
        }

        [Theory]
        [InlineData("1.23.0", false)]
        [InlineData("1.25.0", true)]
        public void Resume_ChecksTheVersion_AndOnlyANewerReleaseAsksToQuit(string release, bool bQuitBox)
        {
            File.WriteAllText(Path.Combine(m_Folder, "version.txt"), "version = " + release + "\n");

            Host.Pause(true);
            Host.Pause(false);

            // The updater reports S_VERSION_CHECK (the versions differ), which LMUpdateCheck logs.
            Assert.True(TestClient.RunUntil(() => TestClient.Errors.Exists(e => e.Contains("S_VERSION_CHECK"))));
            for (int i = 0; i < 3; i++)
                Host.RunFrame();
            Assert.Equal(bQuitBox, PAGlobalUI.Instance.m_Messagebox_Quit.IsShow);
        }
    }
}
