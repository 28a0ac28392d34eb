using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sell screen of the blacksmith: holds the chosen items, shows the crystal total and sends each
/// sale to the server in turn.
/// </summary>
public class LMHSmithUI_Sell : LMHSmithUI_Base
{
    [HideInInspector]
    public eSellMode m_CurrentState;

    public PAUILabel m_Label_ItemsToSellCount;
    public PAUILabel m_Label_AcquiredCrystal;
    public PAUILabel m_Label_ItemCount;

    public LMUIButtonImage m_Button_Sell;
    public LMUIButtonImage m_Button_Cancel;

    public LMHSmithUI_Confirm m_PopUp_SellConfirm;

    /// <summary>
    /// Inventory total shown as the denominator of the to-sell counter; set by SetItemTotalCount.
    /// </summary>
    int m_itemsCount = 0;
    /// <summary>
    /// Index into m_matItemList of the sale now in flight; advanced only when the server reports
    /// success.
    /// </summary>
    int m_sellingCount = 0;

    public void Initialize()
    {
        if (m_matItemInfoList != null)
            m_matItemInfoList.Clear();

        // Always replaces the list with a new one, so any outside reference to the old list sees
        // it emptied, not the new one.
        m_matItemInfoList = new List<MatItemInfo>();

        if (m_matItemList != null)
            m_matItemList.Clear();

        m_matItemList = new List<dranotra.MaterialItem>();
    }

    public void Clear()
    {
        if (m_matItemList != null)
            m_matItemList.Clear();

        if (m_matItemInfoList != null)
            m_matItemInfoList.Clear();
    }
	
    public void OpenUI()
	{
		if( this.gameObject.activeSelf == true )
			return;

		this.gameObject.SetActive( true );
	}
	
	public void CloseUI()
	{
		if( this.gameObject.activeSelf == false )
			return;

        // Leaving with None matches no case in ChangeSellMode, so only the state is reset;
        // selections are not cleared here.
        ChangeSellMode(eSellMode.None, true);
		this.gameObject.SetActive( false );
	}

    void OnButtonClick(GameObject sender)
    {
        if (string.Compare(sender.name, "btn_Txt") == 0)
        {
            LMHSubSceneGameUI.Instance.m_NewBlacksmith.SetSmithMainMenuMode(false);
        }
        else if (sender.name.StartsWith("btn_Material_Cell"))
        {
            removeMaterialItem(sender);
            LMHSubSceneGameUI.Instance.m_Inventory.RemoveMaterialItem();
        }
        else if (string.Compare(sender.name, "Btn_SellCheck") == 0)
        {
            // An empty selection shows a warning instead of the confirm popup.
            if (m_matItemInfoList.Count <= 0)
            {
                LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "populargear_sellwarning_text_001"), 120f);
            }
            else
            {
                LMHBattle.Instance.OnCompleteToastMessage();
                LMHSubSceneGameUI.Instance.m_NewBlacksmith.SetSellConfirmMode(true);
            }
        }
    }

    public override void DoConfirmedAction()
    {
        // Stops before any request when the list to sell cannot be built, so shopItem never
        // indexes an empty list.
        if (getMaterialItemList() == false)
            return;

        // Disabled before sending so a second tap cannot start a second chain of requests;
        // re-enabled only by Sell_Selection mode.
        m_Button_Sell.enabled = false;
        shopItem();
    }

    public void ChangeSellMode(eSellMode mode, bool bClear)
    {
        m_CurrentState = mode;
        switch (mode)
        {
            case eSellMode.Sell_Selection:
                {
                    for (int i = 0; i < m_MaterialCells.Length; i++)
                    {
                        m_MaterialCells[i].gameObject.SetActive(true);
                    }
                    m_PopUp_SellConfirm.Close();

                    // bClear also resets m_sellingCount, so a new sale chain starts from the first
                    // item again.
                    if (bClear == true)
                    {
                        for (int i = 0; i < m_MaterialCells.Length; i++)
                            m_MaterialCells[i].SetEnable(false);

                        m_matItemInfoList.Clear();
                        setCountSellItems(0);
                        setAmount_AcquiredCrystal(0);

                        m_sellingCount = 0;

                        LMHSubSceneGameUI.Instance.m_Inventory.RemoveMaterialItem();
                    }

                    m_Button_Sell.gameObject.SetActive(true);
                    m_Button_Sell.enabled = true;

                    m_Button_Cancel.gameObject.SetActive(true);
                } break;
            case eSellMode.Sell_Popup_Confirm:
                {
                    m_Button_Sell.gameObject.SetActive(false);
                    m_Button_Cancel.gameObject.SetActive(false);

                    m_PopUp_SellConfirm.Open(this);
                } break;
            case eSellMode.Sell_Popup_Result:
                {
                    m_Button_Sell.gameObject.SetActive(false);
                    m_Button_Cancel.gameObject.SetActive(false);

                    // The confirm popup is closed only once every request in the chain has
                    // succeeded.
                    m_PopUp_SellConfirm.Close();

                    PAGlobalUI.Instance.m_Messagebox.ShowMessageBox();
                    PAGlobalUI.Instance.m_Messagebox.SetMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "alert_itemsell_complete_text"));
                    PAGlobalUI.Instance.m_Messagebox.SetOneButtonMode(
                        PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "btn_confirm_text"),
                        closeResultPopup);
                } break;
        }
    }

    void closeResultPopup()
    {
        LMHSubSceneGameUI.Instance.m_NewBlacksmith.SetSellSelectionMode(true);
    }

    /// <summary>
    /// Checks the account's own copy of the item, not the passed one; each refusal shows its own
    /// toast and returns false.
    /// </summary>
    public bool IsVendableItem(dranotra.ItemInfo itemInfo)
    {
        dranotra.ItemInfo tempInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId( itemInfo.item_id );
        if( tempInfo == null )
            return false;

        // name_id 0 is refused with the damaged-item message.
        if ( tempInfo.name_id == 0)
        {
            LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "alert_damaged_nochange_text"), 50f);
            return false;
        }

        // The weapon equipped for boss mode cannot be sold.
        if (tempInfo.item_id == LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId)
        {
            LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "alert_quest_itempick_text"), 50f);
            return false;
        }

        if (tempInfo.is_lock == true)
        {
            LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "alert_favorites_itemchange_text"), 50f);
            return false;
        }

        return true;
    }

    public override bool AddMaterialItem(LMHInvenUI_Cell cell)
    {
        bool result = false;
        result = base.AddMaterialItem(cell);

        setMaterialItems();
        setCountSellItems(m_matItemInfoList.Count);

        return result;
    }

    void removeMaterialItem(GameObject go)
    {
        int index = go.transform.parent.GetComponent<LMHInvenUI_Cell>().RealIndex;

        // RealIndex of the tapped cell is used directly as an index into m_matItemInfoList, so the
        // two must stay in step.
        dranotra.ItemInfo tempInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId( m_matItemInfoList[index].matItem.item_id );
        if( tempInfo == null )
            return;

        // Stackable items (10000 and 10002) give back one unit per tap; every other item is
        // removed whole.
        if (tempInfo.name_id == 10000 || tempInfo.name_id == 10002)
        {
            for (int i = 0; i < m_matItemInfoList.Count; i++)
            {
                if (m_matItemInfoList[i].matItem.item_id == m_matItemInfoList[index].matItem.item_id)
                {
                    // Example: a stack of 3 tapped three times goes 2, 1, 0, and is dropped from
                    // the list on the third tap.
                    m_matItemInfoList[i].matItem.item_amount--;

                    if (m_matItemInfoList[i].matItem.item_amount <= 0)
                    {
                        // The inventory cell gets its count back whether or not the stack is
                        // emptied.
                        LMHInvenUI_Cell cell = LMHSubSceneGameUI.Instance.m_Inventory.m_InvenUI.GetCelllbyRealIndex(m_matItemInfoList[index].realIndex);
                        if (cell != null)
                            cell.IncreaseItemCount();

                        m_matItemInfoList.RemoveAt(i);
                        break;
                    }
                    else
                    {
                        LMHInvenUI_Cell cell = LMHSubSceneGameUI.Instance.m_Inventory.m_InvenUI.GetCelllbyRealIndex(m_matItemInfoList[index].realIndex);
                        if (cell != null)
                            cell.IncreaseItemCount();
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < m_matItemInfoList.Count; i++)
            {
                if (m_matItemInfoList[i].matItem.item_id == m_matItemInfoList[index].matItem.item_id)
                {
                    m_matItemInfoList.RemoveAt(i);
                    break;
                }
            }
        }

        // Redraws the cells and recomputes the crystal total after any removal.
        setMaterialItems();
        setCountSellItems(m_matItemInfoList.Count);
    }

    void setCountSellItems(int itemsToSellCount)
    {
        m_Label_ItemsToSellCount.text = string.Format("{0}/{1}", itemsToSellCount, m_itemsCount);
    }

    protected override void setMaterialItems()
    {
        // ulong because price times amount is summed over every selected cell.
        ulong itemsToSell = 0;

        for (int i = 0; i < m_MaterialCells.Length; i++)
        {
            if (i >= m_matItemInfoList.Count)
            {
                m_MaterialCells[i].SetEnable(false);
            }
            else
            {
                dranotra.ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId( m_matItemInfoList[i].matItem.item_id );
                if (itemInfo != null)
                {
                    m_MaterialCells[i].SetEnable(true);
                    if (itemInfo.name_id == 10000)  // if 'boss ticket'
                    {
                        {
                            m_MaterialCells[i].Initialize(i, itemInfo, m_matItemInfoList[i].matItem.item_amount);
                            if (itemInfo.selling_priceSpecified)
                                itemsToSell += itemInfo.selling_price * m_matItemInfoList[i].matItem.item_amount;
                        }
                    }
                    else if (itemInfo.name_id == 10002) // if sell 'top gear upgrade item'
                    {
                        m_MaterialCells[i].Initialize(i, itemInfo, m_matItemInfoList[i].matItem.item_amount);
                        if (itemInfo.selling_priceSpecified)
                            itemsToSell += itemInfo.selling_price * m_matItemInfoList[i].matItem.item_amount;
                    }
                    else
                    {
                        // Items with name_id above 10000 other than 10002 get no cell setup and
                        // add no price, but still show the remover.
                        if (itemInfo.name_id < 10000)
                        {
                            m_MaterialCells[i].SetEnable(true);
                            m_MaterialCells[i].Initialize(i, itemInfo);
                            if (itemInfo.selling_priceSpecified)
                                itemsToSell += itemInfo.selling_price;
                        }
                    }

                    m_MaterialCells[i].SetEnable_Remover(true);
                }
            }
        }

        setAmount_AcquiredCrystal(itemsToSell);
    }

    void setAmount_AcquiredCrystal(ulong amount)
    {
        m_Label_AcquiredCrystal.text = string.Format("{0}", amount);
    }

    public void SetItemTotalCount(int nCount)
    {
        m_itemsCount = nCount;
        // Shows the inventory fill against the server's configured maximum size.
        m_Label_ItemCount.text = string.Format("{0}/{1}", nCount, PANetwork.Instance.GetConfigAckPacket().max_inventory_size);
    }

    void shopItem()
    {
        Debug.Log("Send Sell Item Packet. Item Count = " + m_matItemList.Count);
        for (int i = 0; i < m_matItemList.Count; i++)
        {
            Debug.Log("m_matItemList[" + i + "].item_id = " + m_matItemList[i].item_id);
            Debug.Log("m_matItemList[" + i + "].item_amount = " + m_matItemList[i].item_amount);
        }

        // Sends only the first item; the rest are sent one by one from onShopSellingItem, so
        // requests never overlap.
        PANetwork.Instance.GetShopNetwork().DoRequestSellItem2(m_matItemList[m_sellingCount].item_id, m_matItemList[m_sellingCount].item_amount, onShopSellingItem);
    }

    void onShopSellingItem(dranotra.ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET ackPacket)
    {
        if (ackPacket.result == dranotra.eShopTradeResult.TRADE_OK)
        {
            ulong soldItemId = m_matItemList[m_sellingCount].item_id;

            dranotra.ItemInfo tempInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(soldItemId);
            // Local inventory and crystals are updated only after the server confirms this one
            // item.
            if (tempInfo != null)
                PAGameDataManager.instance.GetCurrentAccount().AccountInventory.RemoveItemByItemId(tempInfo.item_id, m_matItemList[m_sellingCount].item_amount);

            if (ackPacket.crystalsSpecified == true)
            {
                PAGameDataManager.instance.GetCurrentAccount().SetAccountCrystal(ackPacket.crystals);
            }

            m_sellingCount++;

            // Each success sends the next item; after the last, the result popup is shown.
            if (m_sellingCount < m_matItemList.Count)
            {
                PANetwork.Instance.GetShopNetwork().DoRequestSellItem2(m_matItemList[m_sellingCount].item_id, m_matItemList[m_sellingCount].item_amount, onShopSellingItem);
            }
            else
            {
                LMHSubSceneGameUI.Instance.m_NewBlacksmith.SetSellResultMode(true);
            }
        }
        else
        {
            // Result codes not listed here leave the message text empty and only the hex code is
            // logged.
            string errMsg = string.Empty;
            switch (ackPacket.result)
            {
#if false // eShopTradeResult has no results of these meanings
                case dranotra.eShopTradeResult.TRADE_FAIL_INVALID_ITEM_AMOUNT:
                    errMsg = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "category_fail_item");
                    break;
                case dranotra.eShopTradeResult.TRADE_FAIL_NOT_ENOUGH_TWEAK:
                    errMsg = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "category_fail_damaged");
                    break;
#endif
                case dranotra.eShopTradeResult.NOT_ENOUGH_CRYSTALS:
                    errMsg = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "category_fail_crystal");
                    break;
                case dranotra.eShopTradeResult.HAVE_NOTPROPER_ITEM_CANTREPAIR:
                    errMsg = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "category_fail_magicnot_sale");
                    break;
            }

            // A failure ends the chain: nothing further is sent and m_sellingCount stays on the
            // failed item.
            PAGlobalUI.Instance.m_Messagebox.AddLogMessage(string.Format("{0}.(Server Returned Message : 0x{1:X})", errMsg, (int)ackPacket.result));
        }
    }

    public enum eSellMode
    {
        None = 0,
        Sell_Selection,
        /// <summary>
        /// Sell_Selection_Sorting has no case in ChangeSellMode, so switching to it only records
        /// the state.
        /// </summary>
        Sell_Selection_Sorting,
        Sell_Popup_Confirm,
        Sell_Popup_Result,
    }
}
