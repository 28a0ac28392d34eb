// Stands in for the game server: the tam game. The character's mana pays the game config's
// mana_cost_per_tam_game for each ball; each ball draws its hunting points, which go to that
// character. At most as many balls as the grade's full mana pays for.
using System;
using dranotra;

public partial class GameServer
{
	[Handler(PAProtocols.ARCACLIENT_PLAY_TAM_GAME_REQ, PAProtocols.ARCACLIENT_PLAY_TAM_GAME_ACK)]
	ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET PlayTamGame(Connection c, ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET req)
	{
		ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET ack = new ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET();
		ack.transaction_id = req.transaction_id;

		HuntingInfo info = Account.HuntingInfos.Find(h => h.arca_character_id == req.arca_character_id);
		long lNow = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		if (info == null)
		{
			ack.result = ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_INVALID_CHARACTER_ID;
			return ack;
		}
		if (req.ball_count == 0)
		{
			ack.result = ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL;
			return ack;
		}
		if (req.ball_count > Account.Grade.max_mana_point / Account.ManaCostPerTamGame)
		{
			ack.result = ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_OVER_MAX_BALL_COUNT;
			return ack;
		}
		if (Account.Inventory.equipment_list.Count >= Account.MaxInventorySize)
		{
			ack.result = ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_INVENTORY_IS_FULL;
			return ack;
		}

		Account.EvaluateHuntingInfo(info, lNow);
		ulong ulCost = (ulong)req.ball_count * Account.ManaCostPerTamGame;
		if (info.mana_point < ulCost)
		{
			ack.result = ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_NOT_ENOUGH_MANA_POINT;
			return ack;
		}

		info.mana_point -= (uint)ulCost;
		ulong ulScore = 0;
		for (uint i = 0; i < req.ball_count; i++)
		{
			HuntingPoint prize = new HuntingPoint { hunting_point = Account.DrawTamGamePrize() };
			ack.hunting_point.Add(prize);
			ulScore += prize.hunting_point;
		}
		info.hunting_point += ulScore;
		Account.TamGameHighScore = Math.Max(Account.TamGameHighScore, ulScore);
		Account.AdvanceQuests(Quest.eQuestType.QUEST_TYPE_PLAY_TAM_GAME, 1);

		ack.hunting_info_list.AddRange(Account.HuntingInfos);
		ack.tam = Account.Tam;
		ack.server_time = lNow;
		ack.result = ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_SUCCESS;
		return ack;
	}
}
