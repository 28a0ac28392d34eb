/*
 * Requests hunting info from the server and hands the ack packet to a callback supplied by the
 * caller. DoRequestHuntingInfo stores the callback and sends a request with a new client
 * transaction ID. When ProcessPackets sees the matching ack, RecvHuntingInfoAck hides the network
 * indicator, keeps the packet in a field and calls the callback if one is set.
 */
using dranotra;

public class PANetwork_HuntingInfo : PANetworkSub
{
    public delegate void OnHuntingInfoDelegate(ARCACLIENT_HUNTING_INFO_ACK_PACKET huntingInfoAck);

    private ARCACLIENT_HUNTING_INFO_REQ_PACKET m_SendPacket_ARCACLIENT_HUNTING_INFO_REQ_PACKET;
    private ARCACLIENT_HUNTING_INFO_ACK_PACKET m_RecvPacket_ARCACLIENT_HUNTING_INFO_ACK_PACKET;
    /// <summary>
    /// There is one slot only. A second request made before the ack arrives replaces the first
    /// caller's callback, and the slot is not cleared after use.
    /// </summary>
    private PANetwork_HuntingInfo.OnHuntingInfoDelegate m_OnHuntingInfoDelegate;
    public PANetwork_HuntingInfo()
    {
        m_OnHuntingInfoDelegate = null;
    }

    public override void ProcessPackets(LMPacket packet)
    {
        switch ((PAProtocols)packet.Command)
        {
            case PAProtocols.ARCACLIENT_HUNTING_INFO_ACK: RecvHuntingInfoAck(packet); break;
        }
    }

    public override void Disconnected()
    {
        
    }

    public void DoRequestHuntingInfo(OnHuntingInfoDelegate onHuntingInfoDelegate)
    {
        m_OnHuntingInfoDelegate = onHuntingInfoDelegate;

        m_SendPacket_ARCACLIENT_HUNTING_INFO_REQ_PACKET = new ARCACLIENT_HUNTING_INFO_REQ_PACKET();
        m_SendPacket_ARCACLIENT_HUNTING_INFO_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        PANetwork.Instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_HUNTING_INFO_REQ, m_SendPacket_ARCACLIENT_HUNTING_INFO_REQ_PACKET));
    }

    private void RecvHuntingInfoAck(LMPacket packet)
    {
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_HUNTING_INFO_ACK_PACKET = packet.Data as ARCACLIENT_HUNTING_INFO_ACK_PACKET;

        if (m_OnHuntingInfoDelegate != null)
        {
            m_OnHuntingInfoDelegate(m_RecvPacket_ARCACLIENT_HUNTING_INFO_ACK_PACKET);
        }
    }
}
