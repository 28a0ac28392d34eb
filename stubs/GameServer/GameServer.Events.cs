// Stands in for the game server: the event list. Every event the account keeps goes out, ended or
// not, each marked activated while the server's clock is within its start and end times.
using System;
using dranotra;

public partial class GameServer
{
	[Handler(PAProtocols.ARCACLIENT_EVENT_LIST_REQ, PAProtocols.ARCACLIENT_EVENT_LIST_ACK)]
	ARCACLIENT_EVENT_LIST_ACK_PACKET EventList(Connection c, ARCACLIENT_EVENT_LIST_REQ_PACKET req)
	{
		ulong ulNow = (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

		ARCACLIENT_EVENT_LIST_ACK_PACKET ack = new ARCACLIENT_EVENT_LIST_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		foreach (Event e in Account.Events)
		{
			e.is_activated = e.utc_start_unix_time <= ulNow && ulNow <= e.utc_end_unix_time;
			ack.events.Add(e);
		}
		return ack;
	}
}
