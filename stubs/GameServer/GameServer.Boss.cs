// Stands in for the game server: the boss stages (the list, entering a stage with a character or in
// the guest's ghost form, finishing it with the rewards the client counted).
using System;
using System.IO;
using dranotra;

public partial class GameServer
{
	[Handler(PAProtocols.ARCACLIENT_BOSS_STAGE_LIST_REQ, PAProtocols.ARCACLIENT_BOSS_STAGE_LIST_ACK)]
	ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET BossStageList(Connection c, ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET req)
	{
		ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET ack = new ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.boss_stage_list.AddRange(Account.BossStages);
		ack.ghost_enter_chances = Account.GhostChances;
		return ack;
	}

	// The character's mana pays the stage's cost (the event's while a boss-stage event runs); the
	// weapon must be in the inventory (0: the starting weapon) and each skill (0: an empty slot)
	// learned. The reply carries every character's hunting info brought to now.
	[Handler(PAProtocols.ARCACLIENT_ENTER_BOSS_STAGE_REQ, PAProtocols.ARCACLIENT_ENTER_BOSS_STAGE_ACK)]
	ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET EnterBossStage(Connection c, ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET req)
	{
		long lNow = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET ack = new ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.arca_character_id = req.arca_character_id;

		BossStageInfo stageInfo = Account.BossStages.Find(s => s.boss_stage_id == req.boss_stage_id && s.is_enable);
		HuntingInfo huntingInfo = Account.HuntingInfos.Find(h => h.arca_character_id == req.arca_character_id);
		foreach (HuntingInfo info in Account.HuntingInfos)
		{
			Account.EvaluateHuntingInfo(info, lNow);
		}

		if (huntingInfo == null)
		{
			ack.result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL;
		}
		else if (stageInfo == null || !Account.BossStageContents.ContainsKey(stageInfo.boss_stage_id))
		{
			ack.result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_BOSS_STAGE_ID;
		}
		else if (!IsEquipableWeapon(req.equip_weapon))
		{
			ack.result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_EQUIP_WEAPON;
		}
		else if (!IsLearnedSkill(req.skill_id_1) || !IsLearnedSkill(req.skill_id_2) || !IsLearnedSkill(req.skill_id_3))
		{
			ack.result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVAILD_SKILL_ID;
		}
		else if (huntingInfo.mana_point < BossStageManaCost(stageInfo, lNow))
		{
			ack.result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_MANA_POINT;
		}
		else
		{
			huntingInfo.mana_point -= (uint)BossStageManaCost(stageInfo, lNow);
			ack.stage = NewBossInstance(stageInfo.boss_stage_id, req.arca_character_id, false, req.equip_weapon, req.skill_id_1, req.skill_id_2, req.skill_id_3);
			ack.result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_SUCCESS;
		}

		ack.hunting_info_list.AddRange(Account.HuntingInfos);
		ack.tam = Account.Tam;
		ack.server_time = lNow;
		return ack;
	}

	// The rewards the client counted, each up to what the instance's monsters carry (hunting points
	// to the character that entered); the mission bonus up to the stage's; dropped items only those
	// of the instance's loot.
	[Handler(PAProtocols.ARCACLIENT_FINISH_BOSS_STAGE_REQ, PAProtocols.ARCACLIENT_FINISH_BOSS_STAGE_ACK)]
	ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET FinishBossStage(Connection c, ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET req)
	{
		ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET ack = new ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.instance_boss_stage_id = req.instance_boss_stage_id;
		ack.reward = new BossStageReward();

		GameServerAccount.BossInstance instance = Account.BossInstances.Find(i => i.Stage.instance_boss_stage_id == req.instance_boss_stage_id && !i.Ghost);
		if (instance == null)
		{
			ack.result = ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_INVALID_INSTNACE_BOSS_STAGE_ID;
		}
		else if (instance.Finished)
		{
			ack.result = ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_ALREADY_GET_REWARD;
		}
		else if (instance.CharacterId != req.arca_character_id)
		{
			ack.result = ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_WORONG_CHARACTER_ID;
		}
		else
		{
			ack.reward = GiveBossStageReward(instance, req.request_reward, req.play_result);
			HuntingInfo huntingInfo = Account.HuntingInfos.Find(h => h.arca_character_id == instance.CharacterId);
			Account.EvaluateHuntingInfo(huntingInfo, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
			huntingInfo.hunting_point += ack.reward.hunting_point;
			ack.result = ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_SUCCESS;
			ack.account_grade = Account.Grade;
			ack.crystals = Account.Crystals;
		}
		return ack;
	}

	// The guest's form: one of its chances instead of mana, no character.
	[Handler(PAProtocols.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ, PAProtocols.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK)]
	ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET GhostEnterBossStage(Connection c, ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET req)
	{
		ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET ack = new ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET();
		ack.transaction_id = req.transaction_id;

		BossStageInfo stageInfo = Account.BossStages.Find(s => s.boss_stage_id == req.boss_stage_id && s.is_enable);
		if (stageInfo == null || !Account.BossStageContents.ContainsKey(stageInfo.boss_stage_id))
		{
			ack.result = ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_BOSS_STAGE_ID;
		}
		else if (Account.GhostChances == 0)
		{
			ack.result = ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_CHANCE;
		}
		else if (!IsEquipableWeapon(req.equip_weapon))
		{
			ack.result = ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_EQUIP_WEAPON;
		}
		else if (!IsLearnedSkill(req.skill_id_1) || !IsLearnedSkill(req.skill_id_2) || !IsLearnedSkill(req.skill_id_3))
		{
			ack.result = ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVAILD_SKILL_ID;
		}
		else
		{
			Account.GhostChances--;
			ack.stage = NewBossInstance(stageInfo.boss_stage_id, 0, true, req.equip_weapon, req.skill_id_1, req.skill_id_2, req.skill_id_3);
			ack.result = ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_SUCCESS;
		}

		ack.remain_chances = Account.GhostChances;
		ack.server_time = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		return ack;
	}

	// As the finish, without hunting points (the guest has no character to hold them); an instance
	// a character entered is not the guest's.
	[Handler(PAProtocols.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ, PAProtocols.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK)]
	ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET GhostFinishBossStage(Connection c, ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET req)
	{
		ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET ack = new ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.instance_boss_stage_id = req.instance_boss_stage_id;
		ack.reward = new BossStageReward();

		GameServerAccount.BossInstance instance = Account.BossInstances.Find(i => i.Stage.instance_boss_stage_id == req.instance_boss_stage_id);
		if (instance == null)
		{
			ack.result = ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_INVALID_INSTNACE_BOSS_STAGE_ID;
		}
		else if (!instance.Ghost)
		{
			ack.result = ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_WORONG_ACCOUNT_ID;
		}
		else if (instance.Finished)
		{
			ack.result = ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_ALREADY_GET_REWARD;
		}
		else
		{
			ack.reward = GiveBossStageReward(instance, req.request_reward, req.play_result);
			ack.result = ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_SUCCESS;
			ack.account_grade = Account.Grade;
			ack.crystals = Account.Crystals;
		}
		return ack;
	}

	bool IsEquipableWeapon(ulong ulItemId)
	{
		return ulItemId == 0 || Account.Inventory.equipment_list.Exists(i => i.item_id == ulItemId);
	}

	bool IsLearnedSkill(uint uiSkillId)
	{
		return uiSkillId == 0 || Account.Skills.Exists(s => s.skill_id == uiSkillId && s.is_learned);
	}

	// The stage's mana cost now: while a boss-stage event runs (start < now <= end, as the client's
	// LMHEventScheduler starts it), the event mana of the entry for the stage in the event of the
	// stage's level (LMHBossUI_Cell's mapping); else the list's.
	ulong BossStageManaCost(BossStageInfo stageInfo, long lNow)
	{
		BossStageEvent.eStageMode mode = stageInfo.boss_stage_level == BossStageInfo.eBossStageLevel.EASY ? BossStageEvent.eStageMode.normal
			: stageInfo.boss_stage_level == BossStageInfo.eBossStageLevel.NORMAL ? BossStageEvent.eStageMode.intermediate
			: stageInfo.boss_stage_level == BossStageInfo.eBossStageLevel.HARD ? BossStageEvent.eStageMode.hard : BossStageEvent.eStageMode.NONE;

		foreach (Event running in Account.Events.FindAll(e => (long)e.utc_start_unix_time < lNow && lNow <= (long)e.utc_end_unix_time))
		{
			foreach (EventEffect effect in running.event_effects.FindAll(e => e.type == EventEffect.eEventEffectType.BOSS_STAGE && e.msg_raw_dataSpecified))
			{
				BossStageEvent bossStageEvent = (BossStageEvent)new PASerializer().Deserialize(new MemoryStream(effect.msg_raw_data), null, typeof(BossStageEvent));
				BossStageEvent.ExtendData extend = bossStageEvent.extend_data_list.Find(d => d.boss_stage_id == stageInfo.boss_stage_id);
				if (bossStageEvent.stage_mode == mode && extend != null)
				{
					return extend.event_mana;
				}
			}
		}
		return stageInfo.required_mana_point;
	}

	// A new instance of the stage's content, its loot given new item ids.
	InstanceBossStage NewBossInstance(uint uiBossStageId, ulong ulCharacterId, bool bGhost, ulong ulWeapon, params uint[] skills)
	{
		InstanceBossStage content = Account.BossStageContents[uiBossStageId];
		ulong ulItemId = 0;
		Account.Inventory.equipment_list.ForEach(i => ulItemId = Math.Max(ulItemId, i.item_id));
		Account.Inventory.supply_list.ForEach(i => ulItemId = Math.Max(ulItemId, i.item_id));
		Account.BossInstances.ForEach(i => i.Stage.monster.ForEach(m => ulItemId = Math.Max(ulItemId, m.item_in_loot != null ? m.item_in_loot.item_id : 0)));

		InstanceBossStage stage = new InstanceBossStage { instance_boss_stage_id = (ulong)Account.BossInstances.Count + 1, map_number = content.map_number, devied_x = content.devied_x, devied_y = content.devied_y, bonus_crystal = content.bonus_crystal };
		foreach (InstanceBossStageMonster m in content.monster)
		{
			stage.monster.Add(new InstanceBossStageMonster { monster_id = m.monster_id, monster_type = m.monster_type, count = m.count, zone = m.zone, account_exp = m.account_exp, crystal = m.crystal, hunting_point = m.hunting_point, boss_group_id = m.boss_group_id, patrol_range = m.patrol_range,
				item_in_loot = m.item_in_loot == null ? null : new ItemInLoot { item_id = ++ulItemId, item_name_id = m.item_in_loot.item_name_id, item_amount = m.item_in_loot.item_amount } });
		}

		Account.BossInstances.Add(new GameServerAccount.BossInstance { Stage = stage, CharacterId = ulCharacterId, Ghost = bGhost, Weapon = ulWeapon, Skills = skills });
		return stage;
	}

	// The counted rewards up to the instance's (no hunting points for the guest), given to the
	// account: crystals and bonus added, exp to the grade (a full grade's exp raises it), loot items
	// to the inventory (weapons as they are, supplies onto their stack). The instance is finished.
	BossStageReward GiveBossStageReward(GameServerAccount.BossInstance instance, RequestBossStageReward request, eBossStagePlayResult playResult)
	{
		request = request ?? new RequestBossStageReward();
		BossStageReward reward = new BossStageReward();
		ulong ulExp = 0, ulCrystal = 0, ulHuntingPoint = 0;
		instance.Stage.monster.ForEach(m => { ulExp += m.account_exp; ulCrystal += m.crystal; ulHuntingPoint += m.hunting_point; });
		reward.account_exp = Math.Min(request.account_exp, ulExp);
		reward.crystal = Math.Min(request.crystal, ulCrystal);
		reward.hunting_point = instance.Ghost ? 0 : Math.Min(request.hunting_point, ulHuntingPoint);
		reward.bonus_crystal = Math.Min(request.bonus_crystal, instance.Stage.bonus_crystal);

		foreach (ItemID drop in request.drop_item_list)
		{
			InstanceBossStageMonster looter = instance.Stage.monster.Find(m => m.item_in_loot != null && m.item_in_loot.item_id == drop.item_id);
			if (looter == null || reward.item.Exists(i => i.item_id == drop.item_id))
			{
				continue;
			}
			reward.item.Add(GiveLootItem(looter.item_in_loot));
		}

		Account.Crystals += reward.crystal + reward.bonus_crystal;
		Account.AddExp(reward.account_exp);

		instance.Finished = true;
		instance.PlayResult = playResult;
		instance.Reward = reward;
		return reward;
	}

	// A weapon (name ids 101-104 of LMHItem.csv) goes in as a new item; a supply adds to the stack of
	// its name, and the reply names the amount added.
	ItemInfo GiveLootItem(ItemInLoot loot)
	{
		if (loot.item_name_id < 10000)
		{
			ItemInfo weapon = new ItemInfo { item_id = loot.item_id, name_id = loot.item_name_id, item_level = 1, amount = loot.item_amount, enchant_item_exp = GameServerAccount.EnchantItemExp(loot.item_name_id), body_parts = ItemInfo.BodyParts.NOT_EQUIPED, durability = 100, max_durability = 100, enchantment_level = 0, is_enchantable = true, inventory_type = ItemInfo.eInventoryType.INVEN_EQUIPMENT, selling_price = 10 };
			Account.Inventory.equipment_list.Add(weapon);
			return weapon;
		}

		ItemInfo stack = Account.Inventory.supply_list.Find(i => i.name_id == loot.item_name_id);
		if (stack == null)
		{
			stack = new ItemInfo { item_id = loot.item_id, name_id = loot.item_name_id, item_level = 1, amount = 0, enchant_item_exp = GameServerAccount.EnchantItemExp(loot.item_name_id), body_parts = ItemInfo.BodyParts.NOT_EQUIPED, inventory_type = ItemInfo.eInventoryType.INVEN_SUPPLY, selling_price = 1 };
			Account.Inventory.supply_list.Add(stack);
		}
		stack.amount += loot.item_amount;
		return new ItemInfo { item_id = stack.item_id, name_id = stack.name_id, item_level = stack.item_level, amount = loot.item_amount, enchant_item_exp = stack.enchant_item_exp, body_parts = stack.body_parts, inventory_type = stack.inventory_type, selling_price = stack.selling_price };
	}
}
