// Stands in for the game server: learning a skill (LMHGameUI_SkillBook and LMHGameUI_NewSkillBook
// through PAGameData_Account.LearnSkill). What a skill needs and costs comes from the shipped skill
// table (003_f/data/LMHSkill.csv, read by the client's own LMHDataTable_Skill): its group, step,
// prev_skl, the level column as the account grade it asks for, and crystal / book as the price in
// each currency. The account holds one skill per group; the learned skill takes its group's place,
// carrying its next step's price (what the client shows and checks for the next learn).
// Training books are the supply items of name id 20000 (PAGameData_Inventory.GetTrainingBookCount).
using System;
using System.IO;
using dranotra;
using UnityEngine;

public partial class GameServer
{
	public const uint TRAINING_BOOK_NAME_ID = 20000;

	LMHDataTable_Skill m_SkillTable = LoadTable(new LMHDataTable_Skill(), "LMHSkill.csv");

	[Handler(PAProtocols.ARCACLIENT_LEARN_SKILL_REQ, PAProtocols.ARCACLIENT_LEARN_SKILL_ACK)]
	ARCACLIENT_LEARN_SKILL_ACK_PACKET LearnSkill(Connection c, ARCACLIENT_LEARN_SKILL_REQ_PACKET req)
	{
		ARCACLIENT_LEARN_SKILL_ACK_PACKET ack = new ARCACLIENT_LEARN_SKILL_ACK_PACKET();
		ack.transaction_id = req.transaction_id;

		LMHDataTable_Skill.LMHSkillData skill = m_SkillTable.GetSkillData(req.skill_id);
		int nOwned = skill == null ? -1 : Account.Skills.FindIndex(s => m_SkillTable.FindGroupID(s.skill_id) == skill.m_GROUP_ID);
		if (nOwned < 0 || !skill.m_ENABLE_LEARN)
		{
			ack.result = ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_INVALID_SKILL_ID;
			return ack;
		}

		SkillInfo owned = Account.Skills[nOwned];
		if (owned.is_learned && m_SkillTable.GetSkillData(owned.skill_id).m_GRADE >= skill.m_GRADE)
		{
			ack.result = ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_ALREADY_LEARNED;
			return ack;
		}
		if (skill.m_PREV_SKL != 0 && !(owned.skill_id == (uint)skill.m_PREV_SKL && owned.is_learned))
		{
			ack.result = ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NEED_PREV_SKILL;
			return ack;
		}
		if (Account.Grade.grade < skill.m_LEVEL)
		{
			ack.result = ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_ACCOUNT_GRADE;
			return ack;
		}

		if (req.currency_type == ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_CRYSTAL)
		{
			if (Account.Crystals < (ulong)skill.m_CRYSTAL)
			{
				ack.result = ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_MONEY;
				return ack;
			}
			Account.Crystals -= (ulong)skill.m_CRYSTAL;
		}
		else if (req.currency_type == ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_SKILL_BOOK)
		{
			ItemInfo books = Account.Inventory.supply_list.Find(i => i.name_id == TRAINING_BOOK_NAME_ID);
			if (books == null || books.amount < (ulong)skill.m_BOOK)
			{
				ack.result = ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_MONEY;
				return ack;
			}
			TakeItem(books, (ulong)skill.m_BOOK);
			ack.used_item = books;
		}
		else
		{
			ack.result = ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL;
			return ack;
		}

		LMHDataTable_Skill.LMHSkillData next = m_SkillTable.GetSkillData((uint)skill.m_NEXT_SKL);
		Account.Skills[nOwned] = new SkillInfo { skill_id = skill.m_ID, prev_skill_id = (uint)skill.m_PREV_SKL, next_skill_id = (uint)skill.m_NEXT_SKL, account_grade = (uint)skill.m_LEVEL, crystal = next == null ? 0 : (ulong)next.m_CRYSTAL, training_book = next == null ? 0 : (ulong)next.m_BOOK, is_learned = true };
		ack.result = ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_SUCCESS;
		ack.skill_info = Account.Skills[nOwned];
		ack.crystals = Account.Crystals;
		return ack;
	}

	// One of the client's data tables, read from the shipped file by its own parser.
	internal static T LoadTable<T>(T table, string strFile) where T : LMHDataTable_CSV
	{
		string strDir = AppContext.BaseDirectory;
		while (strDir != null && !Directory.Exists(Path.Combine(strDir, "003_f", "data")))
		{
			strDir = Path.GetDirectoryName(strDir);
		}
		if (strDir == null)
		{
			throw new FileNotFoundException("003_f/data not found above " + AppContext.BaseDirectory, strFile);
		}

		table.LoadDataTable(Host.LoadTextAsset(Path.Combine(strDir, "003_f", "data", strFile)));
		return table;
	}
}
