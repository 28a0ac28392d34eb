using System;

namespace Tests.Support
{
    /// <summary>
    /// The game server stand-in, started in the test on a free port of 127.0.0.1, with the client's
    /// setting (GAME_SERVER_ADDR / GAME_SERVER_PORT, read by PAPersistent at its start) pointing at it.
    /// Make it before TestClient.Start; Dispose closes the client's socket and stops the server.
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        public const string LOGIN = GameServerAccount.DEFAULT_LOGIN;
        public const string PASSWORD = GameServerAccount.DEFAULT_PASSWORD;

        public readonly GameServer Server = new GameServer(new GameServerAccount(LOGIN, PASSWORD));

        public GameServerAccount Account { get { return Server.Account; } }

        public TestServer()
        {
            Server.Start(0);
            Environment.SetEnvironmentVariable("GAME_SERVER_ADDR", "127.0.0.1");
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", Server.Port.ToString());
        }

        public void Dispose()
        {
            LMNetworkManager.instance.Disconnect();
            Server.Stop();
            // The closed socket's last receive ends on a pool thread and may still reach the
            // PAGlobalUI of this test: let it land before the next test makes a new one.
            System.Threading.Thread.Sleep(200);
            Environment.SetEnvironmentVariable("GAME_SERVER_ADDR", null);
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
        }
    }
}
