// Stands in for the game server: the blacksmith and inventory requests (LMHGameUI_Blacksmith with
// LMHGameUI_Inventory, LMHGameUI_NewBlacksmith with LMHSmithUI_*): enchanting an item with
// materials, selling, and locking an item. Enchanting follows what the client shows of it: each
// material gives the exp it carries (enchant_item_exp, its item table EXP) times the amount to the
// target's item_exp, the enchantment level is the one the client's gauge puts that exp in (level n
// from item_level * 100 * (2^n - 1), LMHInvenUI_Cell.getPickExps), and the cost is each material's
// enchant_cost times the amount (LMHSmithUI_Enchant.setMaterialItems). A sale pays the item's
// selling_price times the amount (the total LMHSmithUI_Sell shows). A used-up weapon leaves the
// inventory; a used-up supply stack stays at 0 with its id.
using System.Collections.Generic;
using dranotra;

public partial class GameServer
{
	[Handler(PAProtocols.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ, PAProtocols.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK)]
	ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET ShopEnchantItem(Connection c, ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET req)
	{
		ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET ack = new ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET();
		ack.transaction_id = req.transaction_id;

		ItemInfo target = Account.Inventory.equipment_list.Find(i => i.item_id == req.target_item_id);
		if (target == null)
		{
			ack.result = ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.ENCHANT_FAIL_TARGET_ITEM_NOT_FOUND;
			return ack;
		}

		ulong ulExp = 0;
		ulong ulCost = 0;
		List<ItemInfo> materials = new List<ItemInfo>();
		foreach (MaterialItem material in req.material_items)
		{
			ItemInfo item = FindItem(material.item_id);
			if (item == null || item == target || material.item_amount == 0 || item.amount < material.item_amount)
			{
				ack.result = ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.ENCHANT_FAIL_NO_MATERIAL_ITEMS;
				return ack;
			}
			ulExp += item.enchant_item_exp * material.item_amount;
			ulCost += item.enchant_cost * material.item_amount;
			materials.Add(item);
		}
		if (materials.Count == 0)
		{
			ack.result = ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.ENCHANT_FAIL_NO_MATERIAL_ITEMS;
			return ack;
		}
		if (Account.Crystals < ulCost)
		{
			ack.result = ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.ENCHANT_FAIL_NOT_ENOUGH_MONEY;
			return ack;
		}

		for (int i = 0; i < materials.Count; i++)
		{
			TakeItem(materials[i], req.material_items[i].item_amount);
			ack.use_item_info_list.Add(materials[i]);
		}
		Account.Crystals -= ulCost;

		uint uiOldLevel = target.enchantment_level;
		target.item_exp += ulExp;
		uint uiLevel = 0;
		while (target.item_level > 0 && target.item_level * 100UL * ((1UL << (int)(uiLevel + 1)) - 1) <= target.item_exp)
		{
			uiLevel++;
		}
		target.enchantment_level = uiLevel;

		ack.update_info_list.Add(new ItemUpdateInfo { type = ItemUpdateInfo.eItemInfoType.ENCHANTMENT_LEVEL, change_amount = (long)uiLevel - uiOldLevel });
		ack.update_info_list.Add(new ItemUpdateInfo { type = ItemUpdateInfo.eItemInfoType.ITEM_EXP, change_amount = (long)ulExp });
		ack.result = ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.ENCHANT_SUCCESS;
		ack.target_item_info = target;
		ack.cost = ulCost;
		ack.crystals = Account.Crystals;
		return ack;
	}

	// A locked item, one not in the inventory or more than is held is not for sale (the client
	// reads that code as an item it cannot trade: LMHGameUI_Inventory.onShopSellingItem).
	[Handler(PAProtocols.ARCACLIENT_SHOP_SELLING_ITEM_REQ, PAProtocols.ARCACLIENT_SHOP_SELLING_ITEM_ACK)]
	ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET ShopSellingItem(Connection c, ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET req)
	{
		ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET ack = new ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET();
		ack.transaction_id = req.transaction_id;

		ItemInfo item = FindItem(req.item_id);
		if (item == null || item.is_lock || req.amount == 0 || item.amount < req.amount)
		{
			ack.result = eShopTradeResult.HAVE_NOTPROPER_ITEM_CANTREPAIR;
			return ack;
		}

		TakeItem(item, req.amount);
		Account.Crystals += item.selling_price * req.amount;
		ack.result = eShopTradeResult.TRADE_OK;
		ack.crystals = Account.Crystals;
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_ITEM_LOCK_REQ, PAProtocols.ARCACLIENT_ITEM_LOCK_ACK)]
	ARCACLIENT_ITEM_LOCK_ACK_PACKET ItemLock(Connection c, ARCACLIENT_ITEM_LOCK_REQ_PACKET req)
	{
		ARCACLIENT_ITEM_LOCK_ACK_PACKET ack = new ARCACLIENT_ITEM_LOCK_ACK_PACKET();
		ack.transaction_id = req.transaction_id;

		ItemInfo item = FindItem(req.item_id);
		if (item == null)
		{
			ack.result = ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_FAIL_ITEM_NOT_FOUND;
			return ack;
		}

		item.is_lock = req.is_lock;
		ack.result = ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_SUCCESS;
		ack.target_item_info = item;
		return ack;
	}

	ItemInfo FindItem(ulong ulItemId)
	{
		return Account.Inventory.equipment_list.Find(i => i.item_id == ulItemId) ?? Account.Inventory.supply_list.Find(i => i.item_id == ulItemId);
	}

	// Takes an amount of an item; a used-up weapon leaves the inventory (the reply still carries it,
	// at amount 0, which is how the client drops it: PAGameData_Inventory.ChangeArcaItemData), while
	// a supply stack stays at 0 with its id, as the client keeps it and adds to it later.
	void TakeItem(ItemInfo item, ulong ulAmount)
	{
		item.amount -= ulAmount;
		if (item.amount == 0)
		{
			Account.Inventory.equipment_list.Remove(item);
		}
	}
}
