// Stands in for the game server's account store: the event list it keeps (Events), each event with
// its start and end times as Unix seconds of the server's clock and its effects, whose msg_raw_data
// holds the effect's message (BossStageEvent, RaffleTicketEvent or NoneEvent) serialized with
// PASerializer, as LMHGameData_Event reads it back. The account starts with a boss-stage event
// that is running (stage 1's mana cut for the normal mode) and a raffle-ticket event a day ahead.
using System;
using System.Collections.Generic;
using System.IO;
using dranotra;

public partial class GameServerAccount
{
	static List<Event> NewEvents()
	{
		long lNow = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

		BossStageEvent boss = new BossStageEvent { stage_mode = BossStageEvent.eStageMode.normal, bonus_percent = 20 };
		boss.extend_data_list.Add(new BossStageEvent.ExtendData { boss_stage_id = 1, original_mana = 250000, event_mana = 200000 });

		// Each grade's winners as the prize table has them, times the event's multiple.
		RaffleTicketEvent raffle = new RaffleTicketEvent { multiple_value = 2 };
		foreach (ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry prize in DefaultRafflePrizes())
		{
			raffle.extend_data_list.Add(new RaffleTicketEvent.ExtendData { grade = prize.grade, original_amount = prize.amount, event_amount = prize.amount * raffle.multiple_value });
		}

		return new List<Event>
		{
			NewEvent(lNow - 3600, lNow + 7 * 86400, EventEffect.eEventEffectType.BOSS_STAGE, boss),
			NewEvent(lNow + 86400, lNow + 4 * 86400, EventEffect.eEventEffectType.RAFFLE_TICKET, raffle),
		};
	}

	// An event from start to end (Unix seconds) with one effect of the given type and message.
	public static Event NewEvent(long lStart, long lEnd, EventEffect.eEventEffectType type, ProtoBuf.IExtensible message)
	{
		MemoryStream stream = new MemoryStream();
		new PASerializer().Serialize(stream, message);

		Event e = new Event { utc_start_unix_time = (ulong)lStart, utc_end_unix_time = (ulong)lEnd };
		e.event_effects.Add(new EventEffect { type = type, msg_raw_data = stream.ToArray() });
		return e;
	}
}
