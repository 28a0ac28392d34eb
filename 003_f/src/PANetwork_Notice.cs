/*
 * Fetches the notice list from the server, where one request can be answered by several
 * acknowledgement packets. DoRequestNotice empties the collected list and stores the callback,
 * then sends the request. Each acknowledgement appends its notices to m_listNotice. Only the
 * packet flagged packet_end hides the network indicator and passes the gathered list to the
 * callback.
 */
using dranotra;
using System.Collections.Generic;
using UnityEngine;

public class PANetwork_Notice : PANetworkSub
{
    public delegate void OnNoticeDelegate(List<Notice> listNotice);

    private ARCACLIENT_NOTICE_REQ_PACKET m_SendPacket_ARCACLIENT_NOTICE_REQ_PACKET = null;
    private ARCACLIENT_NOTICE_ACK_PACKET m_RecvPacket_ARCACLIENT_NOTICE_ACK_PACKET = null;

    private OnNoticeDelegate m_OnNoticeDelegate = null;

    /// <summary>
    /// The callback receives this same List instance rather than a copy, so the next
    /// DoRequestNotice call clears the list the earlier caller was given.
    /// </summary>
    private List<Notice> m_listNotice = new List<Notice>();
    
    public PANetwork_Notice()
        : base()
    {
        // Redundant with the field initializer, but keeps the callback empty until the first
        // request.
        m_OnNoticeDelegate = null;
    }

    public override void ProcessPackets(LMPacket packet)
    {
        switch ((PAProtocols)packet.Command)
        {
            case PAProtocols.ARCACLIENT_NOTICE_ACK:
                RecvNoticeAck(packet);
                break;
        }
    }
    public override void Disconnected()
    {
    }


    public void DoRequestNotice(OnNoticeDelegate onNoticeDelegate)
    {
        // Clearing before sending keeps notices from an earlier fetch from mixing with the new
        // reply packets.
        m_listNotice.Clear();

        m_OnNoticeDelegate = onNoticeDelegate;

        m_SendPacket_ARCACLIENT_NOTICE_REQ_PACKET = new ARCACLIENT_NOTICE_REQ_PACKET();
        m_SendPacket_ARCACLIENT_NOTICE_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();

        // This request goes out through LMNetworkManager.instance directly instead of
        // PANetwork.Instance.SendPacket as in the other handlers.
        LMNetworkManager.instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_NOTICE_REQ, m_SendPacket_ARCACLIENT_NOTICE_REQ_PACKET));
    }
    private void RecvNoticeAck(LMPacket packet)
    {
        m_RecvPacket_ARCACLIENT_NOTICE_ACK_PACKET = packet.Data as ARCACLIENT_NOTICE_ACK_PACKET;

        // Logs how many notices this one packet carries, not the running total.
        Debug.Log(f.PartitionEditor.OpenAspect(41896) + m_RecvPacket_ARCACLIENT_NOTICE_ACK_PACKET.notice_list.Count.ToString());

        // Notices accumulate across packets; for example, packets with 3 and then 2 notices leave
        // 5 in the list by the time packet_end arrives.
        if (m_RecvPacket_ARCACLIENT_NOTICE_ACK_PACKET.notice_list.Count > 0)
            m_listNotice.AddRange(m_RecvPacket_ARCACLIENT_NOTICE_ACK_PACKET.notice_list);

        // Packets without the end flag only add to the list, so the indicator stays shown and the
        // callback waits.
        if (m_RecvPacket_ARCACLIENT_NOTICE_ACK_PACKET.packet_end == true)
        {
            PAGlobalUI.Instance.HideNetworkIndicator();

            if (m_OnNoticeDelegate != null)
                m_OnNoticeDelegate(m_listNotice);
        }
    }
}
