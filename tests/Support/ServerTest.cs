using System;

namespace Tests.Support
{
    /// <summary>
    /// A test class of the client against the game server stand-in: each test gets its own server
    /// (made first, so the client's start reads its address) and a started client (TestClient.Start);
    /// Dispose stops the server.
    /// </summary>
    public abstract class ServerTest : IDisposable
    {
        protected readonly TestServer m_Server = new TestServer();

        protected ServerTest()
        {
            TestClient.Start();
        }

        public void Dispose()
        {
            m_Server.Dispose();
        }
    }
}
