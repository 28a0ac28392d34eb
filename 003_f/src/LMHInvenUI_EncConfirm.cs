/*
 * Shows the enchant confirmation popup for one target item and its list of materials. It fills up
 * to m_EncCell.Length material cells, labels each one by kind, and sums the crystal cost. It then
 * compares that cost with the account's crystal balance to set IsEnable and to pick the plain or
 * red cost text. ShowInventoryPopUp needs an LMHGameUI_Inventory owner; with any other owner it
 * returns before touching a label and leaves the popup hidden. HideInventoryPopUp only deactivates
 * the object, so IsEnable keeps the value from the last show.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHInvenUI_EncConfirm : MonoBehaviour {
	[System.Serializable]
	public class EncCell
	{
		public LMHInvenUI_Cell	m_ItemCell;
		public PAUILabel 		m_Label_Type;
	}

	public EncCell [] m_EncCell;
	public PAUILabel m_Label_Description;
	public PAUILabel m_Label_Crystal;
	public PAUILabel m_Label_Info;

	/// <summary>
	/// Only checked for null in this class; a failed cast stops ShowInventoryPopUp early.
	/// </summary>
	private LMHGameUI_Inventory m_owner = null;

	/// <summary>
	/// Written only by ShowInventoryPopUp: true when the balance covers the summed material cost.
	/// </summary>
	private bool m_isEnable = false;

	public bool IsEnable
	{
		get { return m_isEnable; }
	}
	
	public void ShowInventoryPopUp( LMHGameUI owner, ulong targetItemId, List<LMHInvenUI.MatItemInfo> matItemInfoList )
	{
		m_owner = owner as LMHGameUI_Inventory;
		if( null == m_owner ) return;

		// 설명 텍스트
		if( m_Label_Description != null ) {
			dranotra.ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId( targetItemId );
			if( null != itemInfo )
			{
				LMHDataTable_Item.LMHItemData itemData = LMHDataTableManager.Instance.ItemTable.GetItemData( itemInfo.name_id );
				if( null != itemData )
				{
					m_Label_Description.text = string.Format("{0}을(를) {1}합니다.",
			 		                                         PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetItemName(itemInfo), 
			 		                                         PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "EhchantConfirmEnter" ));
				}
			}
		}

		// Every found material adds enchant_cost × item_amount, whatever its name_id; for example,
		// two materials costing 50 with amount 3 each total 300.
		ulong requiredCrystal = 0;

		for (int i = 0; i < m_EncCell.Length; i++)
		{	
			// EnchantList를 넘어섰다면, EnchantCell을 Disable
			if( i >= matItemInfoList.Count )
			{
				// Cells past the end of the list are hidden; materials past the last cell are
				// neither shown nor counted.
				m_EncCell[i].m_ItemCell.SetEnable( false );

				if( m_EncCell[i].m_Label_Type != null )
				{
					m_EncCell[i].m_Label_Type.gameObject.SetActive( false );
				}

				continue;
			}
			else
			{
				dranotra.ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId( matItemInfoList[i].matItem.item_id );
				if( null != itemInfo ) 
				{
					m_EncCell[i].m_ItemCell.SetEnable( true );
					// Ids 10000 and 10002 show their stack amount with the EnchantEXP label, and
					// ids below 10000 show the item without an amount; other ids of 10000 or more
					// leave the cell enabled but not re-initialised.
					if( 10000 == itemInfo.name_id )
					{
						m_EncCell[i].m_ItemCell.Initialize( i, itemInfo, matItemInfoList[i].matItem.item_amount );

						if( null != m_EncCell[i].m_Label_Type )
						{
							m_EncCell[i].m_Label_Type.gameObject.SetActive( true );
							m_EncCell[i].m_Label_Type.text = PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "EnchantEXP" );
						}
					}
					else if( 10002 == itemInfo.name_id )
					{
						m_EncCell[i].m_ItemCell.Initialize( i, itemInfo, matItemInfoList[i].matItem.item_amount );
						
						if( null != m_EncCell[i].m_Label_Type )
						{
							m_EncCell[i].m_Label_Type.gameObject.SetActive( true );
							m_EncCell[i].m_Label_Type.text = PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "EnchantEXP" );
						}
					}
					else if( itemInfo.name_id < 10000 ) // 10000번 이상은 모두 강화 재료
					{
						m_EncCell[i].m_ItemCell.SetEnable( true );
						m_EncCell[i].m_ItemCell.Initialize( i, itemInfo );
						
						if( null != m_EncCell[i].m_Label_Type )
						{
							m_EncCell[i].m_Label_Type.gameObject.SetActive( true );
							m_EncCell[i].m_Label_Type.text = PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "EnchantItem" );
						}
					}

					if( true == itemInfo.enchant_costSpecified )
					{
						requiredCrystal += (itemInfo.enchant_cost * matItemInfoList[i].matItem.item_amount );
					}
				}
			}
		}

		// 크리스탈 세팅
		if( PAGameDataManager.instance.GetCurrentAccount().AccountCrystal >= requiredCrystal )
		{
			// An equal balance counts as enough: a cost of 300 with a balance of 300 enables the
			// popup and shows "300/300c".
			m_isEnable = true;

			if( null != m_Label_Crystal )
			{
				m_Label_Crystal.text = string.Format( "{0}/{1}c", requiredCrystal, PAGameDataManager.instance.GetCurrentAccount().AccountCrystal );
			}
			// Unlike the other labels, m_Label_Info is written without a null check, so it must be
			// assigned.
			m_Label_Info.text = PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "EhchantConfirmTip" );
		}
		else
		{
			m_isEnable = false;

			if( null != m_Label_Crystal )
			{
				// The [FF0000]…[-] colour markup draws both numbers in red when the balance is
				// short.
				m_Label_Crystal.text = string.Format( "[FF0000]{0}[-]/[FF0000]{1}[-]c", requiredCrystal, PAGameDataManager.instance.GetCurrentAccount().AccountCrystal );
			}
			m_Label_Info.text = PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "EhchantConfirmTip_NotEnough" );
		}


		// The popup is activated only after every label has been set.
		this.gameObject.SetActive( true );
	}

	public void HideInventoryPopUp()
	{
		this.gameObject.SetActive( false );
	}
}
