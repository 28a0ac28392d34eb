/*
 * Shows a confirmation popup for an enchant or sell panel. Open takes the owner panel, fills the
 * popup according to the owner's type, and shows it only for those two types. Both fill paths call
 * setItemCells, which displays each of the owner's materials in a cell and totals its cost. The
 * enchant path compares that total with the account's crystals to set IsEnable and choose its
 * texts, while the sell path only shows the total. The cancel button leaves the blacksmith's
 * matching selection mode, and the OK button calls the owner's DoConfirmedAction.
 */
using UnityEngine;
using dranotra;
using PADataTableManager;

public class LMHSmithUI_Confirm : MonoBehaviour
{
    #region === Inner Use ===
    /// <summary>
    /// Serializable so each cell and its label can be assigned in the Unity inspector.
    /// </summary>
    [System.Serializable]
    public class ItemCell
    {
        public LMHInvenUI_Cell  m_ItemCell;         // 아이템 셀
        /// <summary>
        /// Shows the category text for the material (the two texts chosen in setItemCells).
        /// </summary>
        public PAUILabel        m_Label_Type;       // 재료가 귀속/비귀속 구분
    }
    #endregion

	public ItemCell[]	m_ItemCells;

	public PAUILabel	m_Label_Title;
	public PAUILabel	m_Label_Description;
	public PAUILabel	m_Label_Crystal;
	public PAUILabel	m_Label_Info;
	
	public LMUIButtonImage	m_Button_Ok;
	
	private LMHSmithUI_Base m_owner;
	
	/// <summary>
	/// Only init_EnchantConfirm writes this field; opening for a sell panel leaves the previous
	/// value in place.
	/// </summary>
	private bool	m_isEnable;				/// 인챈트 가능여부 0:불가능, 1:가능
	public bool IsEnable
	{
		get { return this.m_isEnable; }
	}
	
	public void Open(LMHSmithUI_Base owner)
	{
		// Opening again while visible does nothing, so the owner is not replaced and the texts are
		// not refreshed.
		if (gameObject.activeSelf)
		{
			return;
		}
		
		if (owner == null)
		{
			return;
		}
		
		this.m_owner = owner;
		
		if (this.m_owner is LMHSmithUI_Enchant)
		{
			init_EnchantConfirm();
		}
		else if (this.m_owner is LMHSmithUI_Sell)
		{
			init_SellConfirm();
		}
		else
		{
			// For any other owner type the owner is still stored, but the popup stays hidden.
			return;
		}

		gameObject.SetActive(true);
	}
	
	public void Close()
	{
		if (!gameObject.activeSelf)
		{
			return;
		}
		
		gameObject.SetActive(false);
	}
	
	void OnButtonClick(GameObject sender)
	{
		// Buttons are told apart by their GameObject names, which are compared with translated
		// strings.
		if (string.Compare(sender.name, LMHFactoryText.GetTranslateString(22096)) == 0)		/// 취소버튼
		{
			if (this.m_owner is LMHSmithUI_Enchant)
			{
				LMHSubSceneGameUI.Instance.m_NewBlacksmith.SetEnchantSelectionMode(false);
			}
			else if (this.m_owner is LMHSmithUI_Sell)
			{
				LMHSubSceneGameUI.Instance.m_NewBlacksmith.SetSellSelectionMode(false);
			}
		}
		else if (string.Compare(sender.name, LMHFactoryText.GetTranslateString(22139)) == 0)	/// 확인버튼
		{
			// The popup is neither closed nor checked against IsEnable here; the owner's
			// DoConfirmedAction decides what happens next.
			this.m_owner.DoConfirmedAction();
		}
	}
	
    #region === initializer ===
	private void init_EnchantConfirm()
	{
		LMHSmithUI_Enchant ownerEnchant = this.m_owner as LMHSmithUI_Enchant;
		
		//------------
		if (this.m_Label_Title != null)
		{
			this.m_Label_Title.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(22174));
		}
		
		//------------
		if (this.m_Label_Description != null)
		{
			if (ownerEnchant != null)
			{
				// The target item is looked up in the current account's inventory to get its
				// display name. If either lookup fails, the description keeps its earlier text.
				ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(ownerEnchant.TargetItemInfo.item_id);
				if (itemInfo != null)
				{
					LMHDataTable_Item.LMHItemData item = LMHDataTableManager.Instance.ItemTable.GetItemData(itemInfo.name_id);
					if (item != null)
					{
						this.m_Label_Description.text = string.Format(LMHFactoryText.GetTranslateString(22227), PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetItemName(itemInfo), PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(22246)));
					}
				}
			}
		}

		//------------
		ulong crysPrice;
		// Also fills the material cells; crysPrice receives the total enchant cost of all picked
		// materials.
		setItemCells(out crysPrice);
		
		if (this.m_Label_Info != null)
		{
			this.m_Label_Info.gameObject.SetActive(true);
		}
		
		//------------
		if (PAGameDataManager.instance.GetCurrentAccount().AccountCrystal >= crysPrice)
		{
			this.m_isEnable = true;
			
			if (this.m_Label_Crystal != null)
			{
				this.m_Label_Crystal.text = string.Format(LMHFactoryText.GetTranslateString(19870), crysPrice, PAGameDataManager.instance.GetCurrentAccount().AccountCrystal);
			}
			
			this.m_Label_Info.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(22269));
		}
		else
		{
			this.m_isEnable = false;
			
			if (this.m_Label_Crystal != null)
			{
				this.m_Label_Crystal.text = string.Format(LMHFactoryText.GetTranslateString(22304), crysPrice, PAGameDataManager.instance.GetCurrentAccount().AccountCrystal);
			}
			
			this.m_Label_Info.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(22351));
		}
	}
	
	private void init_SellConfirm()
	{
		// The cast here cannot fail because Open calls this method only when the owner is an
		// LMHSmithUI_Sell.
		LMHSmithUI_Sell ownerSell = this.m_owner as LMHSmithUI_Sell;
		
		//------------
		if (this.m_Label_Title != null)
		{
			this.m_Label_Title.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(22392));
		}
		
		//------------
		if (this.m_Label_Description != null)
		{
			if (ownerSell != null)
			{
				this.m_Label_Description.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(22447));
			}
		}
		
		//------------
		ulong sellingPrice;
		// sellingPrice receives the sum of selling price times amount over the picked materials.
		setItemCells(out sellingPrice);
		
		//------------
		if (this.m_Label_Crystal != null)
		{
			this.m_Label_Crystal.text = string.Format(LMHFactoryText.GetTranslateString(16974), sellingPrice);
		}
		
		if (this.m_Label_Info != null)
		{
			// The info line is used only in enchant mode, so it is hidden when selling.
			this.m_Label_Info.gameObject.SetActive(false);
		}
	}
    #endregion

    /// <summary>
    /// 컨펌 셀들 내부 정보 셋팅<br/>
    /// 인첸트 처리함수, 판매 처리함수 사용됨
    /// </summary>
    /// <param name="crystals">인첸트 비용 또는 판매가</param>
    private void setItemCells(out ulong crystals)
	{
		ulong cryTotal = 0;
		
		// Cells beyond the number of picked materials are disabled and their type labels hidden;
		// the owner's list holds at most five entries.
		for (int i = 0; i < this.m_ItemCells.Length; i++)
		{
			if (i >= this.m_owner.MatItemInfoList.Count)
			{
				this.m_ItemCells[i].m_ItemCell.SetEnable(false);
				
				if (this.m_ItemCells[i].m_Label_Type != null)
				{
					this.m_ItemCells[i].m_Label_Type.gameObject.SetActive(false);
				}
			}
			else
			{
				//------------ 각각의 셀에 뿌려줄 아이템 정보
                ItemInfo tInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(m_owner.MatItemInfoList[i].matItem.item_id);
				// If the item is not found in the inventory, the cell is left as it was and
				// nothing is added to the total.
				if (tInfo != null)
				{
					//------------ 아이템셀 보이게
					this.m_ItemCells[i].m_ItemCell.SetEnable(true);
					
					// Items 10000 and 10002 are shown with their picked amount and the same type
					// text.
					if (tInfo.name_id == 10000u)
					{
						this.m_ItemCells[i].m_ItemCell.Initialize(i, tInfo, this.m_owner.MatItemInfoList[i].matItem.item_amount);
						
						if (this.m_ItemCells[i].m_Label_Type != null)
						{
							this.m_ItemCells[i].m_Label_Type.gameObject.SetActive(true);
							this.m_ItemCells[i].m_Label_Type.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(20363));
						}
					}
					else if (tInfo.name_id == 10002u)
					{
						this.m_ItemCells[i].m_ItemCell.Initialize(i, tInfo, this.m_owner.MatItemInfoList[i].matItem.item_amount);
						
						if (this.m_ItemCells[i].m_Label_Type != null)
						{
							this.m_ItemCells[i].m_Label_Type.gameObject.SetActive(true);
							this.m_ItemCells[i].m_Label_Type.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(20363));
						}
					}
					else if (tInfo.name_id < 10000u)
					{
						this.m_ItemCells[i].m_ItemCell.SetEnable(true);
						this.m_ItemCells[i].m_ItemCell.Initialize(i, tInfo);
						
						if (this.m_ItemCells[i].m_Label_Type != null)
						{
							this.m_ItemCells[i].m_Label_Type.gameObject.SetActive(true);
							this.m_ItemCells[i].m_Label_Type.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(20519));
						}
					}

                    /// 각 기능별 재료 가격 계산
					if (this.m_owner is LMHSmithUI_Enchant)
					{
						if (tInfo.enchant_costSpecified)
						{
							// Cost scales with the picked amount; for example, an enchant cost of
							// 50 with amount 3 adds 150. A cost that is not specified adds
							// nothing.
							cryTotal += tInfo.enchant_cost * m_owner.MatItemInfoList[i].matItem.item_amount;
						}
					}
					else if (this.m_owner is LMHSmithUI_Sell)
					{
						if (tInfo.selling_priceSpecified)
						{
							cryTotal += tInfo.selling_price * m_owner.MatItemInfoList[i].matItem.item_amount;
						}
					}
				}
			}
		}
		
		// The total is assigned only after every cell has been handled, so it covers all listed
		// materials.
		crystals = cryTotal;
	}
}
