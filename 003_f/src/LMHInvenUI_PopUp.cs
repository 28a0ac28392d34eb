/*
 * Inventory popup for sell confirmation and enchant results. ShowInventoryPopUp fills the sell
 * view from an item id, while its ENCHANT_RESULT branch fills nothing.
 * ShowInventoryPopUp_EnchantResult shows the enchanted item and builds a description from its
 * update records. Both return without showing anything unless the owner is an LMHGameUI_Inventory.
 * The m_InvenPopUpType field is not read here; the kind comes in as an argument.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHInvenUI_PopUp : MonoBehaviour 
{
	public enum eInvenPopUpType
	{
		SELL,
		ENCHANT_RESULT
	};
	
	public eInvenPopUpType		m_InvenPopUpType;

	public LMHInvenUI_Cell []	m_ItemCells;
	public PAUILabel 			m_Label_Description;
	public PAUILabel 			m_Label_Crystal;
	public PAUILabel []			m_Label_ItemType;

	private LMHGameUI_Inventory	m_owner = null;

	public void ShowInventoryPopUp( LMHGameUI owner, eInvenPopUpType type, ulong itemId )
	{
		m_owner = owner as LMHGameUI_Inventory;
		if( null == m_owner ) return;

		switch( type )
		{
		case eInvenPopUpType.SELL:
			initialize_Sell( itemId );
			break;
		// This path only activates the popup, leaving whatever the labels last held.
		case eInvenPopUpType.ENCHANT_RESULT:
			break;
		}

		this.gameObject.SetActive( true );
	}

	public void ShowInventoryPopUp_EnchantResult( LMHGameUI owner, dranotra.ItemInfo itemInfo, List<dranotra.ItemUpdateInfo> updateList )
	{
		m_owner = owner as LMHGameUI_Inventory;
		if( null == m_owner ) return;

		// A null item returns before activation, so the popup stays hidden.
		if( null == itemInfo ) return;


		// Element 0 is indexed directly, so m_ItemCells needs at least one entry.
		if( null != m_ItemCells[0] )
		{
			m_ItemCells[0].Initialize(0, itemInfo);
		}

		string tempString = string.Empty;

		if( null != m_Label_Description )
		{
			tempString = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetItemName(itemInfo);

			if( null != updateList )
			{
				if( updateList.Count > 0 )
				{
					// ITEM_EXP records append the gained amount in red on the same line,
					// ENCHANTMENT_LEVEL records add nothing, and option-value records add a new
					// line; several records chain onto one string.
					foreach( dranotra.ItemUpdateInfo updateInfo in updateList )
					{
						if( dranotra.ItemUpdateInfo.eItemInfoType.ITEM_EXP == updateInfo.type )
						{
							// Example: an item named "Sword" with a change of 30 gives "Sword
							// <EnchantEXP text>가 [FF0000]30[-]만큼 증가".
							tempString = string.Format("{0} {1}가 [FF0000]{2}[-]만큼 증가", 
							                           tempString, PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "EnchantEXP" ), 
							                           updateInfo.change_amount );
						}
						else if( dranotra.ItemUpdateInfo.eItemInfoType.ITEM_EXP == updateInfo.type )
						{
							continue;
						}
						else if( dranotra.ItemUpdateInfo.eItemInfoType.ENCHANTMENT_LEVEL == updateInfo.type )
						{
							continue;
						}
						else if( dranotra.ItemUpdateInfo.eItemInfoType.ITEM_OPTION_VALUE == updateInfo.type )
						{
							// For ITEM_OPTION_VALUE, change_amount carries a skill id, and the shown level
							// comes from that skill's table row. The previous level is taken as
							// one less and clamped at 0, so a level of 0 adds no line.
							uint skillID = System.Convert.ToUInt32( updateInfo.change_amount );
							
							int level = LMHDataTableManager.Instance.SkillTable.GetSkillData( skillID ).m_LEVEL;
							int preLevel = level - 1;
							if( preLevel < 0 ) preLevel = 0;
							
							if( preLevel < level )
							{
								tempString = string.Format("{0}\n{1} {2}레벨이 [FF0000]{3}[-] 레벨로 변경됨!!", 
								                           tempString, PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "SkillName" ),
								                           preLevel, level );
							}						
						}
					}
				}
			}

			// The description label is activated here because it may be hidden; it is written only
			// if it is assigned.
			this.m_Label_Description.gameObject.SetActive( true );
			this.m_Label_Description.text = tempString;
		}
		this.gameObject.SetActive( true );
	}
	
	public void HideInventoryPopUp()
	{
		this.gameObject.SetActive( false );
	}

	private void initialize_Sell( ulong itemId )
	{
		// An unknown id returns early, but ShowInventoryPopUp still activates the popup with the
		// labels it held before.
		dranotra.ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId( itemId );

		if( null == itemInfo )
		{
			return;
		}

		LMHDataTable_Item.LMHItemData itemData = LMHDataTableManager.Instance.ItemTable.GetItemData( itemInfo.name_id );

		// 아이템 셀 세팅
		if( null != m_ItemCells[0] )
		{
			m_ItemCells[0].Initialize( 0, itemInfo );
		}

		// The description needs a row in the item table; the price label does not.
		if( null != m_Label_Description && null != itemData )
		{
			m_Label_Description.text = string.Format( "{0}을(를) {1}합니다.",
			 		PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetItemName(itemInfo), 
			 		PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "SellConfirmEnter" ));
		}
		
		if( null != m_Label_Crystal )
		{
			// The n0 format adds group separators with no decimals, for example 12500 becomes
			// "12,500c" in an English culture.
			m_Label_Crystal.text = string.Format( "{0:n0}c", itemInfo.selling_price );
		}
	}
}
