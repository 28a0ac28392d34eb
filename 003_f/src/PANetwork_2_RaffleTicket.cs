/*
 * Fetches the raffle ticket book and claims the reward for a single ticket, reporting each server
 * acknowledgement through a caller-supplied callback. DoRequestRaffleTicketBook and
 * DoRequestRaffleRewarBook each store their callback in a separate field and send a request
 * stamped with a fresh client transaction id. When ProcessPackets sees the matching ack, the
 * handler hides the network indicator, casts the packet data and calls the stored callback if
 * there is one. The book ack's ticket list is reordered by ticket id before delivery, while the
 * reward ack is passed through unchanged.
 */
using UnityEngine;




public class PANetwork_2_RaffleTicket : PANetworkSub
{
    public delegate void OnRaffleTicketBookDelegate(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET ackPacket);
    public delegate void OnRaffleTicketRewardDelegate(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET ackPacket);


    dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET	    m_SendPacket_ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET;
    dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET	    m_RecvPacket_ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET;
    dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET  	m_SendPacket_ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET;
    dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET	    m_RecvPacket_ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET;


    OnRaffleTicketBookDelegate m_OnRaffleTicketBookDelegate;
    OnRaffleTicketRewardDelegate m_OnRaffleTicketRewardDelegate;


    public PANetwork_2_RaffleTicket()
    {
        m_OnRaffleTicketBookDelegate = null;
        m_OnRaffleTicketRewardDelegate = null;
    }

    public override void ProcessPackets(LMPacket packet)
    {
        PAProtocols cmd = (PAProtocols)packet.Command;

        // Only the book and reward acks are handled; any other command is dropped here.
        switch (cmd)
        {
            case PAProtocols.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK:
                RecvRaffleTicketBookAck(packet);
                break;

            case PAProtocols.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK:
                RecvRaffleTicketRewardAck(packet);
                break;
        }
    }

    public override void Disconnected()
    {
    }

    public void DoRequestRaffleTicketBook(OnRaffleTicketBookDelegate onRaffleTicketBookDelegate)
    {
        // The callback is held until the ack arrives; a second book request sent before then
        // overwrites it, and the ack goes to the newer callback.
        m_OnRaffleTicketBookDelegate = onRaffleTicketBookDelegate;

        m_SendPacket_ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET();
        m_SendPacket_ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();

        PANetwork.Instance.SendPacket( LMPacket.Factory((int)PAProtocols.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ, m_SendPacket_ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET) );
    }

    void RecvRaffleTicketBookAck(LMPacket packet)
    {
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET = packet.Data as dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET;

		// Sorts in place on raffle_ticket_id ascending, so tickets 40, 12, 33 reach the callback
		// as 12, 33, 40.
		m_RecvPacket_ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.raffle_tickets.Sort(
			delegate( dranotra.RaffleTicket x, dranotra.RaffleTicket y ){ return x.raffle_ticket_id.CompareTo(y.raffle_ticket_id); } );

        if (m_OnRaffleTicketBookDelegate != null)
        {
            m_OnRaffleTicketBookDelegate(m_RecvPacket_ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET);
        }
    }

    public void DoRequestRaffleRewarBook(ulong ulRaffleTicketID, OnRaffleTicketRewardDelegate onRaffleTicketRewardDelegate)
    {
        m_OnRaffleTicketRewardDelegate = onRaffleTicketRewardDelegate;

        m_SendPacket_ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET = new dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET();
        m_SendPacket_ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        // The ulong ticket id chosen by the caller is the only field sent besides the transaction
        // id.
        m_SendPacket_ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET.raffle_ticket_id = ulRaffleTicketID;

        PANetwork.Instance.SendPacket( LMPacket.Factory((int)PAProtocols.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ, m_SendPacket_ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET) );
    }

    void RecvRaffleTicketRewardAck(LMPacket packet)
    {
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET = packet.Data as dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET;

        // The null check lets callers pass null when they need no reply handling.
        if (m_OnRaffleTicketRewardDelegate != null)
        {
            m_OnRaffleTicketRewardDelegate(m_RecvPacket_ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET);
        }
    }
}
