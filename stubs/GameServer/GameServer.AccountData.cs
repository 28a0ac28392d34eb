// Stands in for the game server: the account data the game scene loads after login (character
// list, hunting info with the server time, tam, inventory, skill list, user setting) and the saving
// of the user setting.
using System;
using dranotra;

public partial class GameServer
{
	[Handler(PAProtocols.ARCACLIENT_CHARACTER_LIST_REQ, PAProtocols.ARCACLIENT_CHARACTER_LIST_ACK)]
	ARCACLIENT_CHARACTER_LIST_ACK_PACKET CharacterList(Connection c, ARCACLIENT_CHARACTER_LIST_REQ_PACKET req)
	{
		ARCACLIENT_CHARACTER_LIST_ACK_PACKET ack = new ARCACLIENT_CHARACTER_LIST_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.character_list.AddRange(Account.Characters);
		ack.account_grade = Account.Grade;
		ack.crystals = Account.Crystals;
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_HUNTING_INFO_REQ, PAProtocols.ARCACLIENT_HUNTING_INFO_ACK)]
	ARCACLIENT_HUNTING_INFO_ACK_PACKET HuntingInfo(Connection c, ARCACLIENT_HUNTING_INFO_REQ_PACKET req)
	{
		ARCACLIENT_HUNTING_INFO_ACK_PACKET ack = new ARCACLIENT_HUNTING_INFO_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.hunting_info_list.AddRange(Account.HuntingInfos);
		ack.server_time = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_TAM_INFO_REQ, PAProtocols.ARCACLIENT_TAM_INFO_ACK)]
	ARCACLIENT_TAM_INFO_ACK_PACKET TamInfo(Connection c, ARCACLIENT_TAM_INFO_REQ_PACKET req)
	{
		ARCACLIENT_TAM_INFO_ACK_PACKET ack = new ARCACLIENT_TAM_INFO_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.tam = Account.Tam;
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_ACCOUNT_INVENTORY_REQ, PAProtocols.ARCACLIENT_ACCOUNT_INVENTORY_ACK)]
	ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET AccountInventory(Connection c, ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET req)
	{
		ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET ack = new ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.inventory = Account.Inventory;
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ, PAProtocols.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK)]
	ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET AccountSkillList(Connection c, ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET req)
	{
		ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET ack = new ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.skill_info.AddRange(Account.Skills);
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_USER_SETTING_REQ, PAProtocols.ARCACLIENT_USER_SETTING_ACK)]
	ARCACLIENT_USER_SETTING_ACK_PACKET UserSetting(Connection c, ARCACLIENT_USER_SETTING_REQ_PACKET req)
	{
		ARCACLIENT_USER_SETTING_ACK_PACKET ack = new ARCACLIENT_USER_SETTING_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.user_setting = Account.UserSetting;
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_SAVE_USER_SETTING_REQ, PAProtocols.ARCACLIENT_SAVE_USER_SETTING_ACK)]
	ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET SaveUserSetting(Connection c, ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET req)
	{
		ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET ack = new ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		Account.UserSetting = req.user_setting;
		return ack;
	}
}
