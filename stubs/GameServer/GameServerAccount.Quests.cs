// Stands in for the game server's quest and achievement store for the account: the daily quests
// with their progress and rewards, the achievements, and the weapons a quest can give. Quests of a
// type advance as the handlers count the player's actions (a tam game played, a quest finished).
// The rewards name what the shipped tables hold: weapon 102 and the enchant stone 10000 in
// LMHItem.csv.
using System.Collections.Generic;
using dranotra;

public partial class GameServerAccount
{
	// The weapons quests give, by name id: level and selling price (a tenth of PRICE) from LMHItem.csv.
	public Dictionary<uint, ItemInfo> QuestRewardWeapons = new Dictionary<uint, ItemInfo>
	{
		{ 101, new ItemInfo { name_id = 101, item_level = 1, selling_price = 10 } },
		{ 102, new ItemInfo { name_id = 102, item_level = 3, selling_price = 30 } },
		{ 103, new ItemInfo { name_id = 103, item_level = 3, selling_price = 30 } },
		{ 104, new ItemInfo { name_id = 104, item_level = 5, selling_price = 50 } },
	};

	// One quest of each reward type; some done, some in progress, one rewarded.
	static List<Quest> NewQuests()
	{
		return new List<Quest>
		{
			new Quest { quest_id = 1, quest_type = Quest.eQuestType.QUEST_TYPE_CLEAR_BOSS_STAGE, target_counts = 3, current_counts = 3, reward_type = Quest.eQuestRewardType.QUEST_REWARD_TYPE_CRYSTAL, reward_object_id = 0, reward_amount = 20, status = Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS },
			new Quest { quest_id = 2, quest_type = Quest.eQuestType.QUEST_TYPE_ENCHANT_ITEM, target_counts = 5, current_counts = 2, reward_type = Quest.eQuestRewardType.QUEST_REWARD_TYPE_WEAPON, reward_object_id = 102, reward_amount = 1, status = Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS },
			new Quest { quest_id = 3, quest_type = Quest.eQuestType.QUEST_TYPE_PLAY_TAM_GAME, target_counts = 1, current_counts = 0, reward_type = Quest.eQuestRewardType.QUEST_REWARD_TYPE_TAM_POINT, reward_object_id = 0, reward_amount = 3000, status = Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS },
			new Quest { quest_id = 4, quest_type = Quest.eQuestType.QUEST_TYPE_SELL_ITEM, target_counts = 1, current_counts = 1, reward_type = Quest.eQuestRewardType.QUEST_REWARD_TYPE_RAFFLE_TICKET, reward_object_id = 0, reward_amount = 1, status = Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS },
			new Quest { quest_id = 5, quest_type = Quest.eQuestType.QUEST_TYPE_GET_WEAPON, target_counts = 1, current_counts = 1, reward_type = Quest.eQuestRewardType.QUEST_REWARD_TYPE_WEAPON, reward_object_id = 102, reward_amount = 1, status = Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS },
			new Quest { quest_id = 6, quest_type = Quest.eQuestType.QUEST_TYPE_GET_CRYSTAL, target_counts = 10, current_counts = 10, reward_type = Quest.eQuestRewardType.QUEST_REWARD_TYPE_ACCOUNT_EXP, reward_object_id = 0, reward_amount = 50, status = Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS },
			new Quest { quest_id = 7, quest_type = Quest.eQuestType.QUEST_TYPE_FINISH_WEEKLY_QUEST, target_counts = 5, current_counts = 4, reward_type = Quest.eQuestRewardType.QUEST_REWARD_TYPE_SCROLL, reward_object_id = 10000, reward_amount = 3, status = Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS },
			new Quest { quest_id = 8, quest_type = Quest.eQuestType.QUEST_TYPE_GET_TAM_POINT, target_counts = 1000, current_counts = 1000, reward_type = Quest.eQuestRewardType.QUEST_REWARD_TYPE_CRYSTAL, reward_object_id = 0, reward_amount = 5, status = Quest.eQuestStatus.QUEST_STATUS_REWARDED },
		};
	}

	// The grade and tam game achievements count what the account holds (see AchievementList).
	static List<Achievement> NewAchievements()
	{
		return new List<Achievement>
		{
			new Achievement { achievement_id = 1, achievement_type = Achievement.eAchievementType.ACHIEVEMENT_TYPE_ENCHANT_WEAPON, asset_id = 0, quantity = 0, requirement_quantity = 1, criteria_level = 0, max_criteria_level = 5, display_type = Achievement.eAchievementDisplayType.ACHIEVEMENT_DISPLAY_TYPE_SINGLE },
			new Achievement { achievement_id = 2, achievement_type = Achievement.eAchievementType.ACHIEVEMENT_TYPE_REACH_ACCOUNT_GRADE, asset_id = 0, quantity = 0, requirement_quantity = 5, criteria_level = 0, max_criteria_level = 3, display_type = Achievement.eAchievementDisplayType.ACHIEVEMENT_DISPLAY_TYPE_DIVISION },
			new Achievement { achievement_id = 3, achievement_type = Achievement.eAchievementType.ACHIEVEMENT_TYPE_HIGH_SCORE_IN_TAM_GAME, asset_id = 0, quantity = 0, requirement_quantity = 1000000, criteria_level = 0, max_criteria_level = 3, display_type = Achievement.eAchievementDisplayType.ACHIEVEMENT_DISPLAY_TYPE_DIVISION },
		};
	}

	// Adds to every quest of the type still in progress; returns the quests it changed.
	public List<Quest> AdvanceQuests(Quest.eQuestType questType, ulong ulCount)
	{
		List<Quest> advanced = Quests.FindAll(q => q.quest_type == questType && q.status == Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS);
		foreach (Quest quest in advanced)
		{
			quest.current_counts += ulCount;
		}
		return advanced;
	}

	// Gives the quest's reward to the account and returns it as the reply carries it: crystals and
	// tam are added; account exp goes to the grade (AddExp); a weapon is a new item in the
	// equipment; a scroll adds to its supply stack (the reply's item holds the amount added, as the
	// client adds it to its stack); a raffle ticket is a new ticket of the current round.
	public QuestReward GiveQuestReward(Quest quest)
	{
		QuestReward reward = new QuestReward();
		switch (quest.reward_type)
		{
			case Quest.eQuestRewardType.QUEST_REWARD_TYPE_CRYSTAL:
				Crystals += quest.reward_amount;
				reward.crystal = quest.reward_amount;
				break;
			case Quest.eQuestRewardType.QUEST_REWARD_TYPE_TAM_POINT:
				Tam += quest.reward_amount;
				reward.tam_point = quest.reward_amount;
				break;
			case Quest.eQuestRewardType.QUEST_REWARD_TYPE_ACCOUNT_EXP:
				AddExp(quest.reward_amount);
				reward.account_exp = quest.reward_amount;
				break;
			case Quest.eQuestRewardType.QUEST_REWARD_TYPE_WEAPON:
				ItemInfo weapon = QuestRewardWeapons[quest.reward_object_id];
				reward.item = new ItemInfo { item_id = NewQuestRewardItemId(), name_id = weapon.name_id, item_level = weapon.item_level, amount = 1, enchant_item_exp = EnchantItemExp(weapon.name_id), body_parts = ItemInfo.BodyParts.NOT_EQUIPED, durability = 100, max_durability = 100, enchantment_level = 0, is_enchantable = true, inventory_type = ItemInfo.eInventoryType.INVEN_EQUIPMENT, selling_price = weapon.selling_price };
				Inventory.equipment_list.Add(reward.item);
				break;
			case Quest.eQuestRewardType.QUEST_REWARD_TYPE_SCROLL:
				ItemInfo stack = Inventory.supply_list.Find(i => i.name_id == quest.reward_object_id);
				if (stack == null)
				{
					stack = new ItemInfo { item_id = NewQuestRewardItemId(), name_id = quest.reward_object_id, item_level = 1, amount = 0, enchant_item_exp = EnchantItemExp(quest.reward_object_id), body_parts = ItemInfo.BodyParts.NOT_EQUIPED, inventory_type = ItemInfo.eInventoryType.INVEN_SUPPLY, selling_price = 1 };
					Inventory.supply_list.Add(stack);
				}
				stack.amount += quest.reward_amount;
				reward.item = new ItemInfo { item_id = stack.item_id, name_id = stack.name_id, item_level = stack.item_level, amount = quest.reward_amount, enchant_item_exp = stack.enchant_item_exp, body_parts = stack.body_parts, inventory_type = stack.inventory_type, selling_price = stack.selling_price };
				break;
			case Quest.eQuestRewardType.QUEST_REWARD_TYPE_RAFFLE_TICKET:
				reward.raffle_ticket = IssueRaffleTicket();
				break;
		}
		return reward;
	}

	// One past the highest item id in the inventory.
	ulong NewQuestRewardItemId()
	{
		ulong ulMax = 0;
		foreach (ItemInfo item in Inventory.equipment_list)
		{
			ulMax = System.Math.Max(ulMax, item.item_id);
		}
		foreach (ItemInfo item in Inventory.supply_list)
		{
			ulMax = System.Math.Max(ulMax, item.item_id);
		}
		return ulMax + 1;
	}
}
