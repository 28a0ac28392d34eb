// Stands in for the game server's raffle (lucky paper) store for the account: the tickets of past
// and current rounds in their states (RaffleTicket.eRaffleTicketStatus: issued in the current round,
// drawn with a grade, prize received), the prize table by grade, and the round's draw time (the
// next midnight UTC).
using System;
using System.Collections.Generic;
using dranotra;

public partial class GameServerAccount
{
	// The round tickets are issued in now; earlier rounds are drawn.
	public uint RaffleRound = 3;

	// The prize table: a grade's tam prize and the number of winners of that grade a round has.
	public List<ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry> RafflePrizes = DefaultRafflePrizes();

	static List<ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry> DefaultRafflePrizes()
	{
		return new List<ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry>
		{
			new ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry { grade = 1, prize = 100000, amount = 1 },
			new ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry { grade = 2, prize = 20000, amount = 3 },
			new ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry { grade = 3, prize = 5000, amount = 10 },
			new ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry { grade = 4, prize = 1000, amount = 50 },
		};
	}

	// A drawn ticket's grade is kept from its draw (0: no prize); its prize is paid out, and shown,
	// only when it is received.
	static List<RaffleTicket> NewRaffleTickets()
	{
		return new List<RaffleTicket>
		{
			new RaffleTicket { raffle_ticket_id = 1, round = 1, grade = 2, prize_tam_point = 20000, status = RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_RECEIVED_PRIZE },
			new RaffleTicket { raffle_ticket_id = 2, round = 1, grade = 0, prize_tam_point = 0, status = RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_RECEIVED_PRIZE },
			new RaffleTicket { raffle_ticket_id = 3, round = 2, grade = 3, prize_tam_point = 0, status = RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_DRAW_COMPLETE },
			new RaffleTicket { raffle_ticket_id = 4, round = 2, grade = 0, prize_tam_point = 0, status = RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_DRAW_COMPLETE },
			new RaffleTicket { raffle_ticket_id = 5, round = 3, grade = 0, prize_tam_point = 0, status = RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_ISSUED },
		};
	}

	// A new ticket of the current round, one past the highest ticket id.
	public RaffleTicket IssueRaffleTicket()
	{
		ulong ulMax = 0;
		foreach (RaffleTicket ticket in RaffleTickets)
		{
			ulMax = Math.Max(ulMax, ticket.raffle_ticket_id);
		}

		RaffleTicket issued = new RaffleTicket { raffle_ticket_id = ulMax + 1, round = RaffleRound, grade = 0, prize_tam_point = 0, status = RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_ISSUED };
		RaffleTickets.Add(issued);
		return issued;
	}

	// The prize of a grade in the table; 0 for a grade without a prize.
	public ulong RafflePrize(uint uiGrade)
	{
		ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry entry = RafflePrizes.Find(r => r.grade == uiGrade);
		return entry == null ? 0 : entry.prize;
	}

	public ulong RaffleNextDrawTime()
	{
		return (ulong)new DateTimeOffset(DateTime.UtcNow.Date.AddDays(1)).ToUnixTimeSeconds();
	}
}
