/*
 * Holds the account's equipment and supply item lists as received from the server and applies
 * later item changes to them. SetInventoryInfo replaces both lists, and AddItem, the Update and
 * Change methods and RemoveItemByItemId edit entries by item_id. The exception is
 * ChangeSupplyItemData_AddAmount, which stacks by name_id. Lookups by item_id check the supply
 * list before the equipment list, while index-based getters read the equipment list only.
 * HaveNewItem and HaveNewSupplyItem are raised when items arrive and cleared by InitInventory or a
 * caller.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// 장비 인벤토리
public class PAGameData_Inventory
{
	public PAGameData_Account m_OwnerAccount;
	
	// 외부 접근
	public bool HaveNewItem { get; set; }
	public bool HaveNewSupplyItem { get; set; }

	/// <summary>
	/// Refers to the entry found at the last SetCurrentEquippedWeapon call and is not refreshed by
	/// later list changes.
	/// </summary>
	public dranotra.ItemInfo CurrentEquippedItem { get; private set; }
	
	// 로컬
	private ulong m_ulCurrentEquippedItemID;
	
	private List<dranotra.ItemInfo>	m_listEquipmentItems = new List<dranotra.ItemInfo>();
	private List<dranotra.ItemInfo> m_listSupplyItems 	 = new List<dranotra.ItemInfo>();
	
	public void InitInventory()
	{
		this.HaveNewItem = false;
		this.HaveNewSupplyItem = false;
	}
	
	public void SetCurrentEquippedWeapon(ulong ulItemID)
	{
		this.m_ulCurrentEquippedItemID = ulItemID;
		
		int nCurrentIdx = this.m_listEquipmentItems.FindIndex( obj => obj.item_id == ulItemID );

		// An id that is not in the equipment list leaves no item equipped.
		this.CurrentEquippedItem = (nCurrentIdx >= 0) ? this.m_listEquipmentItems[nCurrentIdx] : null;
	}
	
	public void SetInventoryInfo(dranotra.InventoryInfo inventoryInfo)
	{
		// Both lists are replaced with the server's items. CurrentEquippedItem keeps pointing at
		// the old entry until SetCurrentEquippedWeapon runs again, and the new-item flags are not
		// touched.
		this.m_listEquipmentItems.Clear();
		
		for(int z=0; z<inventoryInfo.equipment_list.Count; z++)
		{
			this.m_listEquipmentItems.Add(inventoryInfo.equipment_list[z]);
		}
		
		this.m_listSupplyItems.Clear();
		for(int z=0; z<inventoryInfo.supply_list.Count; z++)
		{
			this.m_listSupplyItems.Add(inventoryInfo.supply_list[z]);
		}
	}

	public void AddItem(dranotra.ItemInfo newItem)
	{
		// 서버에서 구매 정보를 추가 해주었다.
		this.m_listEquipmentItems.Add(newItem);
		// There is no duplicate check, so adding the same item_id twice gives two entries.
		this.HaveNewItem = true;
	}

	public void UpdateArcaItemData(dranotra.ItemInfo item)
	{
		// Supply is searched first; a match there replaces the whole object, and equipment is not
		// checked. An id found in neither list is ignored.
		int index = this.m_listSupplyItems.FindIndex( obj => obj.item_id == item.item_id );
		if(index >= 0)
		{
			this.m_listSupplyItems[index] = item;
			return;
		}
		
		index = this.m_listEquipmentItems.FindIndex( obj => obj.item_id == item.item_id );
		if(index >= 0)
		{
			this.m_listEquipmentItems[index] = item;
		}
	}

	public void UpdateEquipItemData(dranotra.ItemInfo item)
	{
		// Unlike UpdateArcaItemData, only equipment is searched.
		int index = this.m_listEquipmentItems.FindIndex( obj => obj.item_id == item.item_id );
		if(index >= 0)
		{
			this.m_listEquipmentItems[index] = item;
		}
	}

	public void ChangeSupplyItemData_AddAmount(dranotra.ItemInfo item)
	{
		// Matched by name_id, so a new stack of the same kind merges into the first existing
		// stack: 3 held plus 2 received gives 5. The existing object is changed in place.
		int nFindIndex = this.m_listSupplyItems.FindIndex( obj => obj.name_id == item.name_id );
		if(nFindIndex >= 0)
		{
			this.m_listSupplyItems[nFindIndex].amount += item.amount;
		}
		else
		{
			this.m_listSupplyItems.Add(item); // 같은 종류가 없으면 그냥 넣어버린다.
		}
		
		// Set even when the amount merged into an existing stack.
		this.HaveNewSupplyItem = true;
	}

	// 소모 아이템의 숫자를 직접 변경한다. 
	public void ChangeSupplyItemData(dranotra.ItemInfo item)
	{
		// Sets the amount outright by item_id without raising HaveNewSupplyItem; an unknown id is
		// ignored.
		int index = this.m_listSupplyItems.FindIndex( obj => obj.item_id == item.item_id );
		if(index >= 0)
		{
			this.m_listSupplyItems[index].amount = item.amount;
		}
	}
	
	public int GetSupplyItemCount_Enchant()
	{
		// Only the first supply entry with this name_id is counted, and its amount is cast to int.
		int index = this.m_listSupplyItems.FindIndex( obj => obj.name_id == 10000 );
		if(index >= 0)
		{
			return (int)m_listSupplyItems[index].amount;
		}
		return 0;
	}

	public string GetSupplyItemName_Enchant()
	{
		return PADataManager.Instance.GetText(PADataManager.PADataType.ItemText, "ticket");
	}	
	
	public int GetSupplyItemCount_RecoverDurability()
	{
		int index = this.m_listSupplyItems.FindIndex( obj => obj.name_id == 10001 );
		if(index >= 0)
		{
			return (int)m_listSupplyItems[index].amount;
		}
		return 0;
	}

	public ulong GetSupplyItemUID_byNameId(ulong uiNameId)
	{
		// Returns 0 when no supply entry has this name_id.
		int index = this.m_listSupplyItems.FindIndex( obj => obj.name_id == uiNameId );
		if(index >= 0)
		{
			return m_listSupplyItems[index].item_id;
		}
		return 0;
	}
	
	public int GetEquipItemCount()
	{
		return m_listEquipmentItems.Count;
	}

	public int GetSupplyItemCount()
	{
		return m_listSupplyItems.Count;
	}
	
	public ulong GetTrainingBookCount()
	{
		int index = this.m_listSupplyItems.FindIndex( obj => obj.name_id == 20000 );
		if(index >= 0)
		{
			return m_listSupplyItems[index].amount;
		}
		return 0;
	}
	
	public ulong GetItem_ItemUID(int nInventoryIdx)
	{
		// The index must be non-negative; an index past the end gives 0.
		if(nInventoryIdx >= m_listEquipmentItems.Count)
		{
			return 0;
		}
		return m_listEquipmentItems[nInventoryIdx].item_id;
	}
	
	public dranotra.ItemInfo GetArcaItemByInvenoryIdx(int nInventoryIdx)
	{
		// The index must be non-negative; an index past the end gives null.
		if(nInventoryIdx >= m_listEquipmentItems.Count)
		{
			return null;
		}

		return m_listEquipmentItems[nInventoryIdx];
	}

	public dranotra.ItemInfo GetArcaSupplyItemByInventoryIdx(int nInventoryIdx)
	{
		if(nInventoryIdx >= m_listSupplyItems.Count)
		{
			return null;
		}
		
		return m_listSupplyItems[nInventoryIdx];
	}

	public dranotra.ItemInfo GetArcaItemByItemId(ulong itemId)
	{
		dranotra.ItemInfo retItem = null;
		
		int index = this.m_listSupplyItems.FindIndex( obj => obj.item_id == itemId );
		if(index >= 0)
		{
			return m_listSupplyItems[index];
		}
		else
		{
			index = this.m_listEquipmentItems.FindIndex( obj => obj.item_id == itemId );
			if(index >= 0)
			{
				return m_listEquipmentItems[index];
			}
		}
		
		return retItem;
	}
	
	public int GetItem_NameId(int nInventoryIdx)
	{
		if(nInventoryIdx >= m_listEquipmentItems.Count)
		{
			return -1;
		}
		return (int)m_listEquipmentItems[nInventoryIdx].name_id;
	}
	
	public int GetInventoryIdxByItemUID(ulong item_id)
	{
		// Returns the first matching position, or 0 when no equipment has this id.
		for(int z=0; z<m_listEquipmentItems.Count; z++)
		{
			if(m_listEquipmentItems[z].item_id == item_id)
			{
				return z;
			}
		}
		
		return 0;
	}

	public void RemoveItemByItemId(ulong nItemId, ulong nAmount)
	{
		if(nItemId < 0)
		{
			return;
		}
		
		// Supply items are checked first and only lose nAmount; equipment items are removed whole,
		// whatever nAmount is.
		foreach(dranotra.ItemInfo item in m_listSupplyItems)
		{
			if(item.item_id == nItemId)
			{
				this.removeSupplyItemByItemId(nItemId, nAmount);
				return;
			}
		}
		
		foreach(dranotra.ItemInfo item in m_listEquipmentItems)
		{
			if(item.item_id == nItemId)
			{
				var result = m_listEquipmentItems.Remove(item);
				// Returning right after Remove ends the foreach before it reads the changed list.
				return;
			}
		}
	}

	// 아이템 정보 업데이트
	public void ChangeArcaItemData(dranotra.ItemInfo item)
	{
		int nFindIndex = 0;

		// A supply match is replaced by the new object. An equipment match is removed only when
		// the new amount is 0 and is otherwise left unchanged.
		nFindIndex = this.m_listSupplyItems.FindIndex( obj => obj.item_id == item.item_id );
		if(nFindIndex >= 0)
		{
			this.m_listSupplyItems[nFindIndex] = item;
			return;
		}
		
		// amount 변경
		foreach(dranotra.ItemInfo equiItem in m_listEquipmentItems)
		{
			if(equiItem.item_id == item.item_id)
			{
				if(item.amount == 0)
				{
					var result = m_listEquipmentItems.Remove(equiItem);
					return;
				}
			}
		}
	}
	
	private void removeSupplyItemByItemId(ulong itemId, ulong nAmount)
	{
		int nFindIndex = this.m_listSupplyItems.FindIndex( obj => obj.item_id == itemId );
		if(nFindIndex >= 0)
		{
			// Subtracts only when some amount is left, and the entry stays in the list even at 0.
			if(m_listSupplyItems[nFindIndex].amount > 0)
			{
				m_listSupplyItems[nFindIndex].amount -= nAmount;
			}
		}
	}
	
	public int GetItemLevelByInventoryIdx(int nInventoryIdx)
	{
		// Out-of-range indexes give 0, and the next two getters also give 0 for an unspecified
		// durability.
		if(nInventoryIdx < 0 || nInventoryIdx >=  this.m_listEquipmentItems.Count)
		{
			return 0;
		}
		return (int)this.m_listEquipmentItems[nInventoryIdx].item_level;
	}
	
	public int GetItemDurabilityByInventoryIdx(int nInventoryIdx)
	{
		if(nInventoryIdx < 0 || nInventoryIdx >=  this.m_listEquipmentItems.Count)
		{
			return 0;
		}
		if(this.m_listEquipmentItems[nInventoryIdx].durabilitySpecified == false)
		{
			return 0;
		}
		return (int)this.m_listEquipmentItems[nInventoryIdx].durability;
	}
	
	public int GetItemMaxDurabilityByInventoryIdx(int nInventoryIdx)
	{
		if(nInventoryIdx < 0 || nInventoryIdx >=  this.m_listEquipmentItems.Count)
		{
			return 0;
		}
		if(this.m_listEquipmentItems[nInventoryIdx].max_durabilitySpecified == false)
		{
			return 0;
		}
		return (int)this.m_listEquipmentItems[nInventoryIdx].max_durability;
	}
	
	// 지정한 아이템의 이름
	public string GetItemName(dranotra.ItemInfo itemInfo)
	{
		if(itemInfo == null)
		{
			return string.Empty;
		}
		
		// Example: enchantment 3 with name_id 105 gives "+3 " followed by the text for key
		// item_lv0_name105.
		if(itemInfo.enchantment_level > 0)
		{
			return "+" + itemInfo.enchantment_level.ToString() + " " + PADataManager.Instance.GetText(PADataManager.PADataType.ItemText, string.Format( "item_lv0_name{0}", itemInfo.name_id));
		}
		return PADataManager.Instance.GetText(PADataManager.PADataType.ItemText, string.Format( "item_lv0_name{0}", itemInfo.name_id));
	}
	
	// 지정한 번호의 인벤토리에 있는 아이템의 이름
	public string GetItemNameByInventoryIdx(int nInventoryIdx)
	{
		// An index past the end reaches GetItemName as null and gives an empty string.
		return GetItemName(this.GetArcaItemByInvenoryIdx(nInventoryIdx));
	}
	
	public int GetItemEnchantLevelByInventoryIdx(int nInventoryIdx)
	{
		if(nInventoryIdx < 0 || nInventoryIdx >=  this.m_listEquipmentItems.Count)
		{
			return 0;
		}
		return (int)this.m_listEquipmentItems[nInventoryIdx].enchantment_level;
	}
	
	public bool GetItemIsEnchantableByInventoryIdx(int nInventoryIdx)
	{
		// Out-of-range indexes count as not enchantable.
		if(nInventoryIdx < 0 || nInventoryIdx >=  this.m_listEquipmentItems.Count)
		{
			return false;
		}
		return (bool)this.m_listEquipmentItems[nInventoryIdx].is_enchantable;
	}
}
