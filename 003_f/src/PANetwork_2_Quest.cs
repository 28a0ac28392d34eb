/*
 * Requests the quest list and quest completion from the server, and passes each acknowledgement to
 * a callback supplied with the request. Each DoRequest method stores its callback in its own field
 * and sends a packet with a fresh client transaction id. ProcessPackets matches the ack command
 * and calls the handler, which hides the network indicator, casts the payload and invokes the
 * matching callback if one is set. The two flows keep separate callbacks, so a list request does
 * not disturb a pending finish request, but repeating the same request before its ack replaces the
 * earlier callback.
 */
using UnityEngine;




public class PANetwork_2_Quest : PANetworkSub
{
    public delegate void OnQuestListDelegate(dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET ackPacket);
    public delegate void OnFinishQuestDelegate(dranotra.ARCACLIENT_FINISH_QUEST_ACK_PACKET ackPacket);


    dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET	    m_SendPacket_ARCACLIENT_QUEST_LIST_REQ_PACKET;
    dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET	    m_RecvPacket_ARCACLIENT_QUEST_LIST_ACK_PACKET;
    dranotra.ARCACLIENT_FINISH_QUEST_REQ_PACKET  	m_SendPacket_ARCACLIENT_FINISH_QUEST_REQ_PACKET;
    dranotra.ARCACLIENT_FINISH_QUEST_ACK_PACKET	    m_RecvPacket_ARCACLIENT_FINISH_QUEST_ACK_PACKET;


    OnQuestListDelegate m_OnQuestListDelegate;
    OnFinishQuestDelegate m_OnFinishQuestDelegate;


    public PANetwork_2_Quest()
    {
        m_OnQuestListDelegate = null;
        m_OnFinishQuestDelegate = null;
    }

    public override void ProcessPackets(LMPacket packet)
    {
        PAProtocols cmd = (PAProtocols)packet.Command;

        // Commands other than the two quest acks are ignored.
        switch (cmd)
        {
            case PAProtocols.ARCACLIENT_QUEST_LIST_ACK:
                RecvQuestListAck(packet);
                break;

            case PAProtocols.ARCACLIENT_FINISH_QUEST_ACK:
                RecvFinishQuestStageAck(packet);
                break;
        }
    }

    /// <summary>
    /// Disconnect leaves stored callbacks and cached packets as they are.
    /// </summary>
    public override void Disconnected()
    {
    }

    public void DoRequestQuestList(OnQuestListDelegate onQuestListDelegate)
    {
        m_OnQuestListDelegate = onQuestListDelegate;

        m_SendPacket_ARCACLIENT_QUEST_LIST_REQ_PACKET = new dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET();
        m_SendPacket_ARCACLIENT_QUEST_LIST_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();

        PANetwork.Instance.SendPacket( LMPacket.Factory((int)PAProtocols.ARCACLIENT_QUEST_LIST_REQ, m_SendPacket_ARCACLIENT_QUEST_LIST_REQ_PACKET) );
    }

    void RecvQuestListAck(LMPacket packet)
    {
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_QUEST_LIST_ACK_PACKET = packet.Data as dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET;

		// Sorts the received quests in place by quest_id ascending before the callback sees them,
		// so ids 7, 2, 5 arrive as 2, 5, 7; List.Sort is unstable, so quests sharing an id have no
		// set order.
		m_RecvPacket_ARCACLIENT_QUEST_LIST_ACK_PACKET.quests.Sort(
			delegate( dranotra.Quest x, dranotra.Quest y ){ return x.quest_id.CompareTo(y.quest_id); } );

        if (m_OnQuestListDelegate != null)
        {
            m_OnQuestListDelegate(m_RecvPacket_ARCACLIENT_QUEST_LIST_ACK_PACKET);
        }
    }

    public void DoRequestFinishQuest(uint uiQuestID, OnFinishQuestDelegate onFinishQuestDelegate)
    {
        m_OnFinishQuestDelegate = onFinishQuestDelegate;

        m_SendPacket_ARCACLIENT_FINISH_QUEST_REQ_PACKET = new dranotra.ARCACLIENT_FINISH_QUEST_REQ_PACKET();
        m_SendPacket_ARCACLIENT_FINISH_QUEST_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        // quest_id is the only payload beyond the transaction id.
        m_SendPacket_ARCACLIENT_FINISH_QUEST_REQ_PACKET.quest_id = uiQuestID;

        PANetwork.Instance.SendPacket( LMPacket.Factory((int)PAProtocols.ARCACLIENT_FINISH_QUEST_REQ, m_SendPacket_ARCACLIENT_FINISH_QUEST_REQ_PACKET) );
    }

    void RecvFinishQuestStageAck(LMPacket packet)
    {
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_FINISH_QUEST_ACK_PACKET = packet.Data as dranotra.ARCACLIENT_FINISH_QUEST_ACK_PACKET;

        if (m_OnFinishQuestDelegate != null)
        {
            m_OnFinishQuestDelegate(m_RecvPacket_ARCACLIENT_FINISH_QUEST_ACK_PACKET);
        }
    }
}
