// Stands in for the game server: the quest book (the quest list and finishing a quest for its
// reward) and the achievement list. The client has no caller of ACHIEVEMENT_COMPLETE, and its
// contract names no reward an achievement gives, so it is not answered here.
using dranotra;

public partial class GameServer
{
	[Handler(PAProtocols.ARCACLIENT_QUEST_LIST_REQ, PAProtocols.ARCACLIENT_QUEST_LIST_ACK)]
	ARCACLIENT_QUEST_LIST_ACK_PACKET QuestList(Connection c, ARCACLIENT_QUEST_LIST_REQ_PACKET req)
	{
		ARCACLIENT_QUEST_LIST_ACK_PACKET ack = new ARCACLIENT_QUEST_LIST_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.quests.AddRange(Account.Quests);
		return ack;
	}

	// A quest whose count has reached its target gives its reward once and is marked rewarded; a
	// weapon needs room in the equipment. Finishing a quest counts toward the weekly quest.
	[Handler(PAProtocols.ARCACLIENT_FINISH_QUEST_REQ, PAProtocols.ARCACLIENT_FINISH_QUEST_ACK)]
	ARCACLIENT_FINISH_QUEST_ACK_PACKET FinishQuest(Connection c, ARCACLIENT_FINISH_QUEST_REQ_PACKET req)
	{
		ARCACLIENT_FINISH_QUEST_ACK_PACKET ack = new ARCACLIENT_FINISH_QUEST_ACK_PACKET();
		ack.trasaction_id = req.transaction_id;

		Quest quest = Account.Quests.Find(q => q.quest_id == req.quest_id);
		if (quest == null)
		{
			ack.result = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_INVAILD_QUEST_ID;
		}
		else if (quest.status == Quest.eQuestStatus.QUEST_STATUS_REWARDED)
		{
			ack.result = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_ALREADY_FINISHED;
		}
		else if (quest.current_counts < quest.target_counts)
		{
			ack.result = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_NOT_ENOUGH_COUNTS;
		}
		else if (quest.reward_type == Quest.eQuestRewardType.QUEST_REWARD_TYPE_WEAPON && Account.Inventory.equipment_list.Count >= Account.MaxInventorySize)
		{
			ack.result = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_INVENTORY_IS_FULL;
		}
		else
		{
			ack.reward = Account.GiveQuestReward(quest);
			quest.status = Quest.eQuestStatus.QUEST_STATUS_REWARDED;
			ack.updated_quests.Add(quest);
			ack.updated_quests.AddRange(Account.AdvanceQuests(Quest.eQuestType.QUEST_TYPE_FINISH_WEEKLY_QUEST, 1));
			ack.account_grade = Account.Grade;
			ack.crystals = Account.Crystals;
			ack.result = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_SUCCESS;
		}
		return ack;
	}

	// The grade and tam game achievements count the account's grade and its best tam game.
	[Handler(PAProtocols.ARCACLIENT_ACHIEVEMENT_LIST_REQ, PAProtocols.ARCACLIENT_ACHIEVEMENT_LIST_ACK)]
	ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET AchievementList(Connection c, ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET req)
	{
		ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET ack = new ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		foreach (Achievement achievement in Account.Achievements)
		{
			if (achievement.achievement_type == Achievement.eAchievementType.ACHIEVEMENT_TYPE_REACH_ACCOUNT_GRADE)
			{
				achievement.quantity = Account.Grade.grade;
			}
			else if (achievement.achievement_type == Achievement.eAchievementType.ACHIEVEMENT_TYPE_HIGH_SCORE_IN_TAM_GAME)
			{
				achievement.quantity = Account.TamGameHighScore;
			}
			ack.achievements.Add(achievement);
		}
		return ack;
	}
}
