// Stands in for the game server: the raffle ticket book (the account's tickets with the prize table)
// and receiving a drawn ticket's prize in tam.
using dranotra;

public partial class GameServer
{
	[Handler(PAProtocols.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ, PAProtocols.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK)]
	ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET RaffleTicketBook(Connection c, ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET req)
	{
		ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET ack = new ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.raffle_tickets.AddRange(Account.RaffleTickets);
		ack.raffle_ticket_config = new ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg();
		ack.raffle_ticket_config.reward_list.AddRange(Account.RafflePrizes);
		ack.raffle_ticket_config.next_draw_time = Account.RaffleNextDrawTime();
		return ack;
	}

	// A drawn ticket gives its grade's prize (a ticket without a prize grade gives none) and is then
	// received; a ticket not yet drawn has no reward.
	[Handler(PAProtocols.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ, PAProtocols.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK)]
	ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET RaffleTicketReward(Connection c, ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET req)
	{
		ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET ack = new ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET();
		ack.transaction_id = req.transaction_id;

		RaffleTicket ticket = Account.RaffleTickets.Find(t => t.raffle_ticket_id == req.raffle_ticket_id);
		if (ticket == null)
		{
			ack.result = ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_INVAILD_RAFFLE_TICKET_ID;
		}
		else if (ticket.status == RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_RECEIVED_PRIZE)
		{
			ack.result = ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_ALREADY_REWARDED;
		}
		else if (ticket.status != RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_DRAW_COMPLETE)
		{
			ack.result = ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_HAVE_NO_REWARD;
		}
		else
		{
			ticket.prize_tam_point = Account.RafflePrize(ticket.grade);
			ticket.status = RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_RECEIVED_PRIZE;
			Account.Tam += ticket.prize_tam_point;
			ack.raffle_ticket = ticket;
			ack.result = ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_SUCCESS;
		}
		return ack;
	}
}
