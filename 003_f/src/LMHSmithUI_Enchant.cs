using System.Collections.Generic;
using System;
using UnityEngine;

using dranotra;

/// <summary>
/// Blacksmith upgrade panel. It holds the target weapon and the chosen materials, keeps the crystal
/// total in step with that material list, and sends the upgrade request. Screen changes go through
/// the outer blacksmith object, which calls back into ChangeEnchantMode.
/// </summary>
public class LMHSmithUI_Enchant : LMHSmithUI_Base
{
    [HideInInspector]
    public eEnchantMode m_CurrentState = eEnchantMode.None;

    public LMHInvenUI_Cell m_ItemCell;
    public PAUILabel m_Label_ItemCount;
    public PAUILabel m_Label_ItemOption2;

    public LMUIButtonImage m_Button_Enchant;
    public LMUIButtonImage m_Button_Equip;
    public LMUIButtonImage m_Button_Cancel;

    // 인챈트
    public GameObject m_GO_Enchant;
    public LMUIButtonImage m_Button_EnchantOk;
    public UISprite m_Sprite_Frame;
    public UISprite m_Sprite_InnerFrame;
    public UISprite m_Sprite_InnerFrameBg;
    public PAUILabel m_Label_RequiredCrystal;
    public LMHSmithUI_Confirm m_PopUp_EnchantConfirm;
    public LMHSmithUI_EnchantResult m_PopUp_EnchantResult;

    public AudioClip m_AudioClip_EnchantSuccess;

    private dranotra.ItemInfo m_targetItemInfo = null;
    private dranotra.ItemInfo m_enchantedItemInfo = null;

    private List<ItemUpdateInfo> m_updateList = null;

    /// <summary>
    /// The sorting states have no case in ChangeEnchantMode, so they fall into the default layout
    /// that hides the equip and upgrade buttons.
    /// </summary>
    public enum eEnchantMode
    {
        None = 0,
        Enchant_Ready,
        Enchant_Selection,
        Enchant_Ready_Sorting,
        Enchant_Selection_Sorting,
        Enchant_Popup_Confirm,
        Enchant_Popup_Result,
    }

    public ItemInfo TargetItemInfo
    {
        get { return m_targetItemInfo; }
    }
    public ItemInfo EnchantedItemInfo
    {
        get { return m_enchantedItemInfo; }
    }

    public List<ItemUpdateInfo> UpdateList
    {
        get { return m_updateList; }
    }

    /// <summary>
    /// Replaces both lists with new empty ones, so anything still holding the old list references
    /// sees it emptied, not swapped.
    /// </summary>
    public void Initialize()
    {
        if (m_matItemInfoList != null)
            m_matItemInfoList.Clear();
        m_matItemInfoList = new List<MatItemInfo>();

        if (m_matItemList != null)
            m_matItemList.Clear();
        m_matItemList = new List<MaterialItem>();
    }
    public void Clear()
    {
        if (m_matItemList != null)
            m_matItemList.Clear();
        if (m_matItemInfoList != null)
            m_matItemInfoList.Clear();
    }
    /// <summary>
    /// Crystal text is reset to zero before the detail view loads, so a cost from an earlier
    /// session never shows.
    /// </summary>
    public void OpenUI()
    {
        if (gameObject.activeSelf)
            return;
        gameObject.SetActive(true);

        setAmount_RequiredCrystal(0);

        SetItemDetailInfo(LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId);
    }
    /// <summary>
    /// The mode reset runs before the active check, so popups close even when the panel is already
    /// hidden.
    /// </summary>
    public void CloseUI()
    {
        ChangeEnchantMode(eEnchantMode.None, true);

        if (!gameObject.activeSelf)
            return;
        gameObject.SetActive(false);
    }

    void OnButtonClick(GameObject sender)
    {
        // Lock toggle. Selection mode refuses it, and the lock menu stays disabled until
        // OnItemLockComplete reports SUCCESS.
        if (String.Compare(sender.name, "Button_EquipItem") == 0)
        {
            if (LMHSubSceneGameUI.Instance.m_NewBlacksmith.CurrentState == LMHGameUI_NewBlacksmith.eBlacksmithMode.Enchant_Selection)
            {
                LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_1569"), 100f, 1f, 0.2f);
                return;
            }
            if (m_targetItemInfo != null)
            {
                // Only items whose lock flag the server actually sent can be toggled; the request
                // asks for the inverse of the current value.
                if(m_targetItemInfo.is_lockSpecified == true)
                {
                    m_ItemCell.SetEnable_LockMenu(false);
                    PANetwork.Instance.GetInventoryNetwork().DoRequestItemLock(m_targetItemInfo.item_id, !m_targetItemInfo.is_lock, OnItemLockComplete);
                }
            }
        }
        else if (String.Compare(sender.name, "Button_Equip") == 0)
        {
            // Name ids 10000 and 10002 are the stackable material kinds elsewhere in this class,
            // so they are refused here as equip targets. Without a loaded target this branch does
            // nothing.
            if (m_targetItemInfo == null)
                return;
            if((m_targetItemInfo.name_id == 10000) || (m_targetItemInfo.name_id == 10002))
            {
                LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_1621"), 100f, 1f, 0.2f);
                return;
            }

            if (m_targetItemInfo.item_id == LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId)
            {
                LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_1662"), 100f, 1f, 0.2f);
                return;
            }

            PANetwork.Instance.GetUserSettingNetwork().DoRequestSaveUserSetting_ChangeEquip(m_targetItemInfo.item_id,
            onSaveUserSettingComplete);
        }
        else if (String.Compare(sender.name, "Button_Enchant") == 0)
        {
            LMHSubSceneGameUI.Instance.m_NewBlacksmith.SetEnchantReadyMode(true);
        }
        else if (String.Compare(sender.name, "Button_EnchantOk") == 0)
        {
            switch(m_CurrentState)
            {
                case eEnchantMode.Enchant_Ready:
                    // A name_id of 0 is refused here, and the same text is shown for item_id 0 in
                    // SetItemDetailInfo.
                    if(m_targetItemInfo == null || m_targetItemInfo.name_id == 0)
                    {
                        LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_1731"), 100f, 1f, 0.2f);
                        return;
                    }
                    else if((m_targetItemInfo.name_id == 10000) || (m_targetItemInfo.name_id == 10002))
                    {
                        LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_1788"), 100f, 1f, 0.2f);
                        return;
                    }
                    LMHSubSceneGameUI.Instance.m_NewBlacksmith.SetEnchantSelectionMode(true);
                    LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_1833"), 50f, 1f, 0.2f);
                    break;

                case eEnchantMode.Enchant_Selection:
                    // Confirmation needs at least one material. The pending toast is closed before
                    // the confirm popup opens.
                    if(m_matItemInfoList.Count <= 0)
                    {
                        LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_1860"), 120f, 1f, 0.2f);
                        return;
                    }
                    LMHBattle.Instance.OnCompleteToastMessage();
                    LMHSubSceneGameUI.Instance.m_NewBlacksmith.SetEnchantConfirmEnchantMode(true);
                    break;

                default:
                    break;
            }
        }
        else if (sender.name.StartsWith("material_cell"))
        {
            // The cell name is matched by prefix, so every material slot uses this branch. The
            // inventory side is then told to stop counting the item as used.
            removeMaterialItem(sender);
            LMHSubSceneGameUI.Instance.m_Inventory.RemoveMaterialItem();
        }
        else if(String.Compare(sender.name, "Button_EnchantResultOk") == 0)
        {
            if (m_CurrentState != eEnchantMode.Enchant_Popup_Result)
                return;

            LMHSubSceneGameUI.Instance.m_NewBlacksmith.SetEnchantReadyMode(true);
        }
    }

    /// <summary>
    /// Called from the confirm popup. It stops if the base class cannot build m_matItemList, and
    /// the OK button is disabled before sending so a double press can't send twice. It is enabled
    /// again when the confirm state is entered.
    /// </summary>
    public override void DoConfirmedAction()
    {
        if (!getMaterialItemList())
            return;

        m_Button_EnchantOk.enabled = false;
        shopEnchant();
    }

    public void ClickItemCell(UInt64 itemId)
    {
        switch(m_CurrentState)
        {
            case eEnchantMode.Enchant_Ready:
                SetItemDetailInfo(itemId);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// bClear only matters for Enchant_Selection. Without it, the materials chosen earlier stay in
    /// place, for example when going back from the confirm popup.
    /// </summary>
    public void ChangeEnchantMode(eEnchantMode mode, bool bClear)
    {
        m_CurrentState = mode;

        switch (mode)
        {
            case eEnchantMode.Enchant_Ready:
                m_Button_Equip.gameObject.SetActive(true);

                m_Button_Enchant.gameObject.SetActive(true);

                m_GO_Enchant.SetActive(false);
                for (int i = 0; i < m_MaterialCells.Length; ++i)
                    m_MaterialCells[i].gameObject.SetActive(false);

                m_PopUp_EnchantConfirm.Close();
                m_PopUp_EnchantResult.Close();

                // A null material list tells the cell there is no pending experience preview.
                m_ItemCell.SetExpectedExp2(m_targetItemInfo, null);

                // Positions and frame heights are paired per mode: the selection layout makes the
                // frame 18 units taller (332 to 350) and moves the inventory by -40. Change them
                // together.
                m_Button_Enchant.transform.localPosition = new Vector3(120, 205, 0);

                LMHSubSceneGameUI.Instance.UpdateInventoryPosition(0);
                m_Label_ItemCount.transform.localPosition = new Vector3(326, -233, 0);

                m_Sprite_Frame.height = 332;
                m_Sprite_InnerFrame.height = 281;
                m_Sprite_InnerFrameBg.height = 259;

                m_ItemCell.transform.localPosition = new Vector3(-214, -16, 0);
                break;

            case eEnchantMode.Enchant_Selection:
                m_Button_Equip.gameObject.SetActive(false);

                m_Button_Enchant.gameObject.SetActive(true);

                m_GO_Enchant.SetActive(true);
                for (int i = 0; i < m_MaterialCells.Length; ++i)
                    m_MaterialCells[i].gameObject.SetActive(true);

                m_PopUp_EnchantConfirm.Close();
                m_PopUp_EnchantResult.Close();

                m_Button_Enchant.transform.localPosition = new Vector3(120, 82);

                LMHSubSceneGameUI.Instance.UpdateInventoryPosition(-40);
                m_Label_ItemCount.transform.localPosition = new Vector3(326, -282, 0);

                m_Sprite_Frame.height = 350;
                m_Sprite_InnerFrame.height = 300;
                m_Sprite_InnerFrameBg.height = 278;
                m_ItemCell.transform.localPosition = new Vector3(-214, -3, 0);

                if (bClear)
                {
                    for (int i = 0; i < m_MaterialCells.Length; ++i)
                        m_MaterialCells[i].SetEnable(false);
                    m_matItemInfoList.Clear();
                    m_matItemList.Clear();
                }
                break;

            case eEnchantMode.Enchant_Popup_Confirm:
                m_Button_Equip.gameObject.SetActive(false);

                m_Button_Enchant.gameObject.SetActive(false);

                m_PopUp_EnchantResult.Close();
                m_PopUp_EnchantConfirm.Open(this);

                m_Button_EnchantOk.enabled = true;
                break;

            case eEnchantMode.Enchant_Popup_Result:
                m_Button_Equip.gameObject.SetActive(false);

                m_Button_Enchant.gameObject.SetActive(false);

                m_PopUp_EnchantConfirm.Close();
                m_PopUp_EnchantResult.Open(gameObject);
                break;

            default:
                m_Button_Equip.gameObject.SetActive(false);

                m_Button_Enchant.gameObject.SetActive(false);

                m_GO_Enchant.SetActive(false);

                m_PopUp_EnchantConfirm.Close();
                m_PopUp_EnchantResult.Close();
                break;
        }
    }

    void onSaveUserSettingComplete()
    {
        // Runs only after the server has saved the setting; the local equip change follows that
        // confirmation.
        LMHSubSceneGameUI.Instance.m_BossModeReady.ChangeEquipedWeapon(m_targetItemInfo.item_id);

        LMHSubSceneGameUI.Instance.m_Inventory.RefreshInventory();

        SetItemDetailInfo(LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId);
    }

    void shopEnchant()
    {
        PANetwork.Instance.GetEnchantNetwork().DoRequestShopEnchant(m_targetItemInfo.item_id, m_matItemList, onShopEnchantItem);
    }

    /// <summary>
    /// On success, stock changes are applied first, then the crystal total, then the upgraded item.
    /// Result mode is entered last, because the result popup reads EnchantedItemInfo and UpdateList
    /// when it opens.
    /// </summary>
    void onShopEnchantItem(ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET ackPacket)
    {
        if(ackPacket.result == ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.ENCHANT_SUCCESS)
        {
            // 인벤토리 정보 갱신
            foreach (dranotra.ItemInfo itemInfo in ackPacket.use_item_info_list)
            {
                if (itemInfo != null)
                {
                    PAGameDataManager.instance.GetCurrentAccount().AccountInventory.ChangeArcaItemData(itemInfo);
                }
            }

            //비용차감
            if (ackPacket.costSpecified == true)
            {
                // The cost is only logged. The shown crystal total comes from the crystals field,
                // not from subtracting the cost.
                Debug.Log("Enchant Success Cost -> " + ackPacket.cost);
            }

            if(ackPacket.crystalsSpecified == true)
            {
                PAGameDataManager.instance.GetCurrentAccount().SetAccountCrystal(ackPacket.crystals);
            }

            // 인첸트 아이템 적용 (이경우에는 현재 장착중인 아이템을 강화하므로 장착무기 변경은 필요없다)
            PAGameDataManager.instance.GetCurrentAccount().AccountInventory.UpdateEquipItemData(ackPacket.target_item_info);
            m_enchantedItemInfo = ackPacket.target_item_info;

            // The new list is replaced at once by the packet's list, so UpdateList is the packet's
            // own object.
            m_updateList = new List<ItemUpdateInfo>();
            m_updateList = ackPacket.update_info_list;

            LMHSubSceneGameUI.Instance.m_NewBlacksmith.SetEnchantResultMode(true);
            PASoundManager.Instance.PlayAuioClip(m_AudioClip_EnchantSuccess);
        }
        else
        {
            // Result codes with no case here leave the reason empty, but the numeric code is still
            // passed to the format.
            string errorReasonOption = string.Empty;
            switch (ackPacket.result)
            {
                case ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.ENCHANT_FAIL_TARGET_ITEM_NOT_FOUND:
                    errorReasonOption = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_1891");
                    break;
                case ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.ENCHANT_FAIL_NO_MATERIAL_ITEMS:
                    errorReasonOption = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_1914");
                    break;
#if false // eResultCode has no results of these meanings
                case ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.INVALID_MATERIAL_ITEM:
                    errorReasonOption = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_1943");
                    break;
                case ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.WEAPON_IS_EQUIPPED:
                    errorReasonOption = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_1978");
                    break;
#endif
            }
            errorReasonOption = string.Format("str_1999", errorReasonOption, (Int32)ackPacket.result);

            PAGlobalUI.Instance.m_Messagebox.ShowMessageBox();
            PAGlobalUI.Instance.m_Messagebox.SetMessage(errorReasonOption);
        }
    }

    /// <summary>
    /// Only SUCCESS turns the lock menu back on. For the other results it stays disabled after the
    /// click.
    /// </summary>
    public void OnItemLockComplete(ARCACLIENT_ITEM_LOCK_ACK_PACKET packet)
    {
        switch (packet.result)
        {
            case ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_FAIL when !m_targetItemInfo.is_lock:
                Debug.LogError("Lock Lock Failed");

                break;
            case ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_FAIL:
                Debug.LogError("Lock UnLock Failed");
                break;

            case ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_SUCCESS:
                m_ItemCell.SetEnable_LockMenu(true);
                if (packet.target_item_info != null)
                {
                    PAGameDataManager.instance.GetCurrentAccount().AccountInventory.UpdateArcaItemData(packet.target_item_info);
                    // The server copy replaces the local reference, so later lock toggles use the
                    // new is_lock.
                    m_targetItemInfo = packet.target_item_info;
                    m_ItemCell.SetItemLockInfo(m_targetItemInfo);
                    LMHSubSceneGameUI.Instance.m_Inventory.RefreshInventory();
                }
                break;
            default:
                break;
        }

    }

    public void SetItemDetailInfo(UInt64 itemId)
    {
        // If the lookup fails, the method returns early and leaves m_targetItemInfo null. The
        // button states are then left as they were.
        m_targetItemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(itemId);

        if (m_targetItemInfo == null)
            return;

        if (m_ItemCell != null)
        {
            m_ItemCell.Initialize(0, m_targetItemInfo);

            // An item_id of 0 hides the lock control and, for weapons, shows the str_1731 text in
            // place of options and experience.
            if(m_targetItemInfo.item_id == 0)
            {
                m_ItemCell.SetActiveLock(false);
            }
            else
            {
                m_ItemCell.SetActiveLock(true);
            }

            //고유옵션
            if (m_targetItemInfo.inventory_typeSpecified)
            {
                if (m_targetItemInfo.inventory_type == ItemInfo.eInventoryType.INVEN_EQUIPMENT)
                {
                    if(m_targetItemInfo.item_id == 0)
                    {
                        m_ItemCell.SetEnable_Options(true);
                        m_Label_ItemOption2.gameObject.SetActive(true);
                        m_Label_ItemOption2.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_1731");
                    }
                    else
                    {
                        m_ItemCell.SetEnable_Options(true);
                        m_Label_ItemOption2.gameObject.SetActive(false);
                    }
                }
                else if (m_targetItemInfo.inventory_type == ItemInfo.eInventoryType.INVEN_SUPPLY)
                {
                    m_ItemCell.SetEnable_Options(true);
                    if (m_targetItemInfo.name_id == 10000)
                    {
                        m_Label_ItemOption2.gameObject.SetActive(true);
                        m_Label_ItemOption2.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_2027");
                    }
                    else if (m_targetItemInfo.name_id == 10002)
                    {
                        m_Label_ItemOption2.gameObject.SetActive(true);
                        m_Label_ItemOption2.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_2056");
                    }
                    else
                    {
                        m_Label_ItemOption2.gameObject.SetActive(false);
                    }
                }
            }
            //경험치
            if (m_targetItemInfo.item_expSpecified)
            {
                // Materials never show experience, even when the item carries an experience value.
                if (m_targetItemInfo.inventory_type == ItemInfo.eInventoryType.INVEN_SUPPLY)
                    m_ItemCell.SetEnable_Exp(false);
                else
                {
                    if(m_targetItemInfo.item_id == 0)
                    {
                        m_ItemCell.SetEnable_Exp(false);
                    }
                    else
                    {
                        m_ItemCell.SetEnable_Exp(true);
                    }
                }
            }
            else
            {
                m_ItemCell.SetEnable_Exp(false);
            }
        }

        //메뉴버튼
        setButtonState_Enchant(m_targetItemInfo);
        setButtonState_Equip(m_targetItemInfo);
    }

    /// <summary>
    /// Filters materials offered for selection: it rejects name_id 0, the equipped weapon and
    /// locked items, and shows the reason as a toast.
    /// </summary>
    public bool IsSelectableItem(ItemInfo itemInfo)
    {
        if(itemInfo.name_id == 0)
        {
            LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_2130"), 50f, 1f, 0.2f);
            return false;
        }

        if(itemInfo.item_id == LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId)
        {
            LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_2175"), 50f, 1f, 0.2f);
            return false;
        }

        if(itemInfo.is_lock == true)
        {
            LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_2216"), 50f, 1f, 0.2f);
            return false;
        }
        return true;
    }

    /// <summary>
    /// The crystal total and slots are rebuilt after every add, whatever the base class returned.
    /// </summary>
    public override bool AddMaterialItem(LMHInvenUI_Cell cell)
    {
        bool retVal = false;
        retVal = base.AddMaterialItem(cell);
        
        setMaterialItems();

        return retVal;
    }

    /// <summary>
    /// Rebuilds every material slot from m_matItemInfoList and sums the crystal cost. Stackable
    /// kinds 10000 and 10002 cost enchant_cost times amount, for example a cost of 50 with amount 3
    /// adds 150. Name ids below 10000 add a single enchant_cost, and ids above 10000, other than
    /// those two, get no setup or cost. An item missing from the inventory leaves its slot as it
    /// was and adds nothing. Costs without the specified flag count as 0.
    /// </summary>
    protected override void setMaterialItems()
    {
        UInt64 requiredCrystal = 0;
        for (int idx = 0; idx < m_MaterialCells.Length; ++idx)
        {
            if (idx >= m_matItemInfoList.Count)
            {
                m_MaterialCells[idx].SetEnable(false);
            }
            else
            {
                ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(m_matItemInfoList[idx].matItem.item_id);

                if (itemInfo != null)
                {
                    m_MaterialCells[idx].SetEnable(true);

                    if (itemInfo.name_id == 10000)
                    {
                        m_MaterialCells[idx].Initialize(idx, itemInfo, m_matItemInfoList[idx].matItem.item_amount);

                        if (itemInfo.enchant_costSpecified)
                            requiredCrystal += itemInfo.enchant_cost * m_matItemInfoList[idx].matItem.item_amount;
                    }
                    else if (itemInfo.name_id == 10002)
                    {
                        m_MaterialCells[idx].Initialize(idx, itemInfo, m_matItemInfoList[idx].matItem.item_amount);

                        if (itemInfo.enchant_costSpecified)
                            requiredCrystal += itemInfo.enchant_cost * m_matItemInfoList[idx].matItem.item_amount;
                    }
                    else
                    {
                        if (itemInfo.name_id < 10000)
                        {
                            m_MaterialCells[idx].SetEnable(true);
                            m_MaterialCells[idx].Initialize(idx, itemInfo);

                            if (itemInfo.enchant_costSpecified)
                                requiredCrystal += itemInfo.enchant_cost;
                        }
                    }
                    m_MaterialCells[idx].SetEnable_Remover(true);

                }
            }
        }
        setAmount_RequiredCrystal(requiredCrystal);
        m_ItemCell.SetExpectedExp2(m_targetItemInfo, m_matItemInfoList);
    }

    void removeMaterialItem(GameObject go)
    {
        // The clicked object is a child of the slot cell, and the parent's RealIndex is the index
        // into m_matItemInfoList.
        int index = go.transform.parent.GetComponent<LMHInvenUI_Cell>().RealIndex;

        ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(m_matItemInfoList[index].matItem.item_id);
        if (itemInfo == null)
            return;

        // Stackable materials drop by one per click and give one back to the inventory cell. The
        // entry is removed only when its amount reaches 0.
        if ( (itemInfo.name_id == 10000) ||
             (itemInfo.name_id == 10002) )
        {
            for (int idx = 0; idx < m_matItemInfoList.Count; ++idx)
            {
                LMHInvenUI_Cell cell = null;
                if (m_matItemInfoList[idx].matItem.item_id == m_matItemInfoList[index].matItem.item_id)
                {
                    m_matItemInfoList[idx].matItem.item_amount -= 1;
                    if (m_matItemInfoList[idx].matItem.item_amount <= 0)
                    {
                        cell = LMHSubSceneGameUI.Instance.m_Inventory.m_InvenUI.GetCelllbyRealIndex(m_matItemInfoList[index].realIndex);
                        if (cell != null)
                            cell.IncreaseItemCount();

                        m_matItemInfoList.RemoveAt(idx);
                        break;
                    }
                    else
                    {
                        cell = LMHSubSceneGameUI.Instance.m_Inventory.m_InvenUI.GetCelllbyRealIndex(m_matItemInfoList[index].realIndex);
                        if (cell != null)
                            cell.IncreaseItemCount();
                    }
                }
            }
        }
        else
        {
            for (int idx = 0; idx < m_matItemInfoList.Count; ++idx)
            {
                if (m_matItemInfoList[idx].matItem.item_id == m_matItemInfoList[index].matItem.item_id)
                {
                    m_matItemInfoList.RemoveAt(idx);
                    break;
                }
            }
        }

        setMaterialItems();
    }

    void setAmount_RequiredCrystal(UInt64 amount)
    {
        // Two format keys choose the label style: one when the cost is zero or affordable, the
        // other when crystals fall short.
        if ((amount == 0) || (PAGameDataManager.instance.GetCurrentAccount().AccountCrystal >= amount))
            m_Label_RequiredCrystal.text = string.Format("str_2249", amount, PAGameDataManager.instance.GetCurrentAccount().AccountCrystal);
        else
            m_Label_RequiredCrystal.text = string.Format("str_2262", amount, PAGameDataManager.instance.GetCurrentAccount().AccountCrystal);
    }

    public void SetItemTotalCount(int nCount)
    {
        m_Label_ItemCount.text = String.Format("str_2284", nCount, PANetwork.Instance.GetConfigAckPacket().max_inventory_size);
    }

    /// <summary>
    /// Upgrade is shown only when the server sent the enchantable flag and it is true. Disabled
    /// only lowers alpha to 0.3, and the button can still be clicked.
    /// </summary>
    void setButtonState_Enchant(ItemInfo itemInfo)
    {
        //강화 가능여부
        if (itemInfo.is_enchantableSpecified)
        {
            if (itemInfo.is_enchantable)
            {
                setEnable_Enchant(true);
            }
            else
            {
                setEnable_Enchant(false);
                return;
            }
        }
        else
        {
            setEnable_Enchant(false);
        }
    }
    void setEnable_Enchant(bool bEnable)
    {
        if (bEnable)
            m_Button_Enchant.gameObject.GetComponent<UISprite>().alpha = 1.0f;
        else
            m_Button_Enchant.gameObject.GetComponent<UISprite>().alpha = 0.3f;
    }

    /// <summary>
    /// Equip shows as available only for a weapon that is not equipped now. As with upgrade, only
    /// the alpha changes.
    /// </summary>
    void setButtonState_Equip(ItemInfo itemInfo)
    {
        //장착 가능여부
        if (itemInfo.inventory_typeSpecified)
        {
            if (itemInfo.inventory_type == ItemInfo.eInventoryType.INVEN_EQUIPMENT)
            {
                //장착중인지
                if (itemInfo.item_id == LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId)
                {
                    setEnable_Equip(false);
                }
                else
                {
                    setEnable_Equip(true);
                }
            }
            else
            {
                setEnable_Equip(false);
            }
        }
        else
        {
            setEnable_Equip(false);
        }
    }
    void setEnable_Equip(bool bEnable)
    {
        if (bEnable)
            m_Button_Equip.gameObject.GetComponent<UISprite>().alpha = 1.0f;
        else
            m_Button_Equip.gameObject.GetComponent<UISprite>().alpha = 0.3f;
    }
}
