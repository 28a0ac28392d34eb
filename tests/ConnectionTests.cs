using System;
using Tests.Support;
using Xunit;

namespace Tests
{
    public class ConnectionTests : ServerTest
    {
        [Fact]
        public void Connect_HandshakesThenEveryFrameIsAes_KeepsAlive_DroppedGoesToRetry()
        {
            // Idle frames before it, with no stored account, ask nothing and show nothing.
            for (int i = 0; i < 30; i++)
                UnityEngine.Host.RunFrame();
            Assert.False(PAGlobalUI.Instance.m_Messagebox_Network.IsShow);

            // The update scene's connect: RSA key, AES key, then the game config (AES both ways:
            // the server reads every frame after SYN_AES with the session key, the client its reply).
            bool bConnected = false;
            PANetwork.Instance.DoLoginForOnlyGameConfig(() => bConnected = true);
            Assert.True(TestClient.RunUntil(() => bConnected));
            Assert.Equal(new[] { PAProtocols.ARCACLIENT_RSA_PUBLIC_KEY_REQ, PAProtocols.ARCACLIENT_SYN_AES_REQ, PAProtocols.ARCACLIENT_GAME_CONFIG_REQ }, m_Server.Server.Received);

            // Two idle minutes (the last send moved back) bring a keep-alive.
            typeof(LMNetworkManager).GetProperty("LastPacketSentTime").SetValue(LMNetworkManager.instance, DateTime.UtcNow.AddMinutes(-2));
            Assert.True(TestClient.RunUntil(() => m_Server.Server.Received.Contains(PAProtocols.ARCACLIENT_ALIVE_REQ)));

            // A request waiting for its reply when the server drops the connection: the retry box.
            PANetwork.Instance.DoRequestTamInfo(tam => { });
            m_Server.Server.DropConnections();
            Assert.True(TestClient.RunUntil(() => PAGlobalUI.Instance.m_Messagebox_NetworkRetry.IsShow));
            Assert.False(LMNetworkManager.instance.isConnected);
            Assert.Empty(TestClient.Errors);
        }
    }
}
