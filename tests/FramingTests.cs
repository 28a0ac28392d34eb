using Tests.Support;
using Xunit;

namespace Tests
{
    public class FramingTests : ServerTest
    {
        [Fact]
        public void Replies_SplitOverTwoReadsOrSharingOne_AreEachPutTogether()
        {
            // Every reply of the handshake and the game config comes in two reads.
            m_Server.Server.SplitWrites = true;
            bool bConnected = false;
            PANetwork.Instance.DoLoginForOnlyGameConfig(() => bConnected = true);
            Assert.True(TestClient.RunUntil(() => bConnected));

            // Three replies written at once and split in the middle: one read holds the first and half
            // the second, the next the rest of the second and the third.
            m_Server.Server.RepliesPerWrite = 3;
            int nNoticeReplies = 0;
            for (int i = 0; i < 3; i++)
                PANetwork.Instance.DoRequestNotice(notices => nNoticeReplies++);
            Assert.True(TestClient.RunUntil(() => nNoticeReplies == 3));

            // Two replies at once, split one byte into the second one's frame length.
            m_Server.Server.RepliesPerWrite = 2;
            m_Server.Server.SplitAt = m_Server.Server.LastReplyLength + 1;
            for (int i = 0; i < 2; i++)
                PANetwork.Instance.DoRequestNotice(notices => nNoticeReplies++);
            Assert.True(TestClient.RunUntil(() => nNoticeReplies == 5));
            Assert.Empty(TestClient.Errors);
        }

        [Fact]
        public void AReplyCutOffByADroppedConnection_LeavesNothingForTheNextConnection()
        {
            bool bConnected = false;
            PANetwork.Instance.DoLoginForOnlyGameConfig(() => bConnected = true);
            Assert.True(TestClient.RunUntil(() => bConnected));

            // The first bytes of a reply reach the assembler as the receive hands them on, then the
            // connection drops; the next connection's handshake and game config go through.
            PANetwork.Instance.GetAssemble().Disassemble(new byte[] { 40, 0, 1, 0, 0 }, 5);
            PANetwork.Instance.ForceDisconnect();
            bConnected = false;
            PANetwork.Instance.DoLoginForOnlyGameConfig(() => bConnected = true);
            Assert.True(TestClient.RunUntil(() => bConnected));
            Assert.Empty(TestClient.Errors);
        }
    }
}
