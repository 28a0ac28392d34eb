/*
 * Fetches the event list from the server and turns it into event schedules. DoRequestList stores a
 * callback and sends a request with a new transaction ID. RecvList, reached through
 * ProcessPackets, hides the network indicator and hands the ack packet to that callback.
 * OnRecvList matches the callback's signature and can be passed to DoRequestList; it builds
 * schedules from the packet with LMHGameData_Event and gives them to LMHEventScheduler.
 */
using UnityEngine;
using System.Collections.Generic;
using dranotra;

public class PANetwork_Event : PANetworkSub
{
    private ARCACLIENT_EVENT_LIST_REQ_PACKET m_SendPacket_ARCACLIENT_EVENT_LIST_REQ_PACKET;
    private ARCACLIENT_EVENT_LIST_ACK_PACKET m_RecvPacket_ARCACLIENT_EVENT_LIST_ACK_PACKET;

    public delegate void OnListDelegate(ARCACLIENT_EVENT_LIST_ACK_PACKET packet);
    /// <summary>
    /// Starts null because the constructor sets nothing. If an ack arrives before any request, it
    /// is stored but no callback runs.
    /// </summary>
    private OnListDelegate m_OnListDelegate;



    public PANetwork_Event()
    {
        
    }
    
    public override void ProcessPackets(LMPacket packet)
    {
        switch ((PAProtocols)packet.Command)
        {
            case PAProtocols.ARCACLIENT_EVENT_LIST_ACK     : RecvList(packet); break;
        }
    }

    public override void Disconnected()
    {
        
    }

    public void DoRequestList(OnListDelegate OnListDelegate)
    {
        m_OnListDelegate = OnListDelegate;

        m_SendPacket_ARCACLIENT_EVENT_LIST_REQ_PACKET = new ARCACLIENT_EVENT_LIST_REQ_PACKET();
        m_SendPacket_ARCACLIENT_EVENT_LIST_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();

        PANetwork.Instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_EVENT_LIST_REQ, m_SendPacket_ARCACLIENT_EVENT_LIST_REQ_PACKET));
    }
	private void RecvList(LMPacket packet)
    {
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_EVENT_LIST_ACK_PACKET = packet.Data as ARCACLIENT_EVENT_LIST_ACK_PACKET;

        if (m_OnListDelegate != null)
        {
            m_OnListDelegate(m_RecvPacket_ARCACLIENT_EVENT_LIST_ACK_PACKET);
        }
    }

    public void OnRecvList(ARCACLIENT_EVENT_LIST_ACK_PACKET packet)
    {
        List<LMHGameData_Event.Schedule> listSchedule = LMHGameData_Event.GetInstance().MakeData(packet);
        LMHEventScheduler.GetInstance().MakeSchedule(listSchedule);
    }
}
