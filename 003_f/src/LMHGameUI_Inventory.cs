using UnityEngine;
using System.Collections.Generic;
using dranotra;

public class LMHGameUI_Inventory : LMHGameUI 
{
#region Variable

    public LMHInvenUI m_InvenUI;
    public UISprite m_SelectedMark;
    public UISprite[] m_SubSelectedMark;
    public UISprite m_Sprite_Frame_Left_Top;
    public UISprite m_Sprite_Frame_Right_Top;
    public UISprite m_Sprite_Frame_Lefft_Bottom;
    public UISprite m_Sprite_Frame_Right_Bottom;
    public GameObject m_GO_BlackBg;

    public LMHInvenUI_PopUp m_PopUp_Sell;
    public LMHInvenUI_EncConfirm m_PopUp_Enchant;
    public LMHInvenUI_PopUp m_PopUp_EnchantResult;
    public LMHInvenUI_ToolTip m_ToolTip;

    public AudioClip m_AudioClip_EnchantSuccess;

    bool m_bInitialized = false;
    int m_curCellRealIndex = 0;
    public ulong m_targetItemId = 0UL;
    public SortingType m_CurrentSortingType;
#endregion

#region SortingType
    public enum SortingType
    {
        Acquired = 0,
        Enchant,
        Property,
        Magic
    }

    public enum eInventoryType
    {
        All = 0,
        OnlyWeapon
    }

#endregion

#region Initialize

    /// <summary>
    /// The first start builds the screen. Any later start only refreshes it, until StopLMHGameUI
    /// resets the flag.
    /// </summary>
    public override void StartLMHGameUI()
    {
        if (m_bInitialized == true)
        {
            RefreshInventory();
            return;
        }
        
        m_bInitialized = true;
        initialize(eInventoryType.All);
    }

    public override void StopLMHGameUI()
    {
        Debug.Log("Stop LMHGameUI_Inventory");

		if (m_bInitialized == false)
            return;

        clear();
        m_bInitialized = false;
    }

    public override bool OnBackButtonPressed()
    {
        return false;
    }

    /// <summary>
    /// Builds the screen only once. It is skipped if StartLMHGameUI has already done so.
    /// </summary>
    public void Initialize()
    {
        if (m_bInitialized == true)
            return;
        
        m_bInitialized = true;
        initialize(eInventoryType.All);
    }

    void initialize(eInventoryType invenType)
    {
        m_GO_BlackBg.SetActive(false);
        m_PopUp_Sell.gameObject.SetActive(false);
        m_PopUp_Enchant.gameObject.SetActive(false);
        m_PopUp_EnchantResult.gameObject.SetActive(false);
        m_ToolTip.gameObject.SetActive(false);

        // The saved sort order is loaded before the list is built, so the first view is already
        // sorted.
        m_CurrentSortingType = f.StoreHelper.Instance.InventorySortingType;
        m_InvenUI.Initialize(invenType);
        
  
        // 무기 싸부작에서 장착하고 있는 무기의 아이디를 받아와 검색
        m_targetItemId = LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId;
                    
        setSelectedMark();

        hideToolTip();
        
        arrangeMaterialMarkNew();
        
        switch (LMHSceneGame.Instance.CurrentGameMode)
        {
            case LMHSceneGame.eGameMode.Blacksmith:
                setItemDetailInfo(m_targetItemId);
                break;
            case LMHSceneGame.eGameMode.NewBlacksmith:
                // In any of the sell states the single selection mark is hidden, because selling
                // uses only the material marks.
                if (LMHSubSceneGameUI.Instance.m_NewBlacksmith.CurrentState == LMHGameUI_NewBlacksmith.eBlacksmithMode.Sell_Selection||
                    LMHSubSceneGameUI.Instance.m_NewBlacksmith.CurrentState == LMHGameUI_NewBlacksmith.eBlacksmithMode.Sell_Selection_Sorting||
                    LMHSubSceneGameUI.Instance.m_NewBlacksmith.CurrentState == LMHGameUI_NewBlacksmith.eBlacksmithMode.Sell_Popup_Confirm||
                    LMHSubSceneGameUI.Instance.m_NewBlacksmith.CurrentState == LMHGameUI_NewBlacksmith.eBlacksmithMode.Sell_Popup_Result)
                    setVisible_SelectedMark(false);
                else
                    setVisible_SelectedMark(true);
                break;
            case LMHSceneGame.eGameMode.BossModeReady:
                setItemDetailInfo(m_targetItemId);
                break;
        }
    }
#endregion


#region Inventory Control

    void clear()
    {
        m_InvenUI.Clear();
    }

    public void RefreshInventory(int idx)
    {
        m_InvenUI.Refresh();
        
        // After a sale or refresh the list may be shorter than the old index, so the index is
        // clamped to the last item. An empty list clamps to zero.
        if (idx >= m_InvenUI.ItemInfoList.Count)
        {
            idx = m_InvenUI.ItemInfoList.Count - 1;
            if (idx < 0)
                idx = 0;
        }

        // The clamped index is stored before any other screen is refreshed, so those screens and
        // the selection mark use the same cell.
        m_curCellRealIndex = idx;
        switch (LMHSceneGame.Instance.CurrentGameMode)
        {
            case LMHSceneGame.eGameMode.Blacksmith:
                LMHSubSceneGameUI.Instance.m_Blacksmith.RefreshBlackSmith(idx);
                break;
            case LMHSceneGame.eGameMode.BossModeReady:
                break;
        }   
        // An empty list leaves no item to select, so the target id is reset to zero.
        m_targetItemId = m_InvenUI.ItemInfoList.Count > 0 ? m_InvenUI.ItemInfoList[idx].item_id : 0UL;

        Debug.Log("RefreshInventory(INT) BossMode TargetId:" + m_targetItemId);

        setSelectedMark(m_curCellRealIndex);

        switch (LMHSceneGame.Instance.CurrentGameMode)
        {
            case LMHSceneGame.eGameMode.Blacksmith:
                setItemDetailInfo(m_targetItemId);
                break;
            case LMHSceneGame.eGameMode.NewBlacksmith:
                LMHSubSceneGameUI.Instance.m_NewBlacksmith.m_SmithUI_Enchant.SetItemDetailInfo(m_targetItemId);
                break;

            case LMHSceneGame.eGameMode.BossModeReady:
                setItemDetailInfo(m_targetItemId);
                break;
        }
    }

    public void RefreshInventory(ulong id)
    {
        m_InvenUI.Refresh();

        // The selection follows the item's id rather than its old position, so it stays on the
        // same item after the list changes.
        m_curCellRealIndex = m_InvenUI.GetCellIndexFromId(id);
        
        switch (LMHSceneGame.Instance.CurrentGameMode)
        {
            case LMHSceneGame.eGameMode.Blacksmith:
                LMHSubSceneGameUI.Instance.m_Blacksmith.RefreshBlackSmith(m_curCellRealIndex);
                break;
            case LMHSceneGame.eGameMode.BossModeReady:
                break;
        }   
        
        
        setSelectedMark(m_curCellRealIndex);
        
        switch (LMHSceneGame.Instance.CurrentGameMode)
        {
            case LMHSceneGame.eGameMode.Blacksmith:
                setItemDetailInfo(id);
                break;
            case LMHSceneGame.eGameMode.NewBlacksmith:
                setItemDetailInfo(id);
                break;

            case LMHSceneGame.eGameMode.BossModeReady:
                setItemDetailInfo(id);
                break;
        }
    }

    public void RefreshInventory()
    {
        m_InvenUI.Refresh();

        switch (LMHSceneGame.Instance.CurrentGameMode)
        {
            case LMHSceneGame.eGameMode.Blacksmith:
                setItemDetailInfo(m_targetItemId);
                break;
            case LMHSceneGame.eGameMode.NewBlacksmith:
                LMHSubSceneGameUI.Instance.m_NewBlacksmith.m_SmithUI_Enchant.SetItemDetailInfo(m_targetItemId);
                break;
        }

        // The mark is moved only when it is already visible, so a refresh does not show a mark
        // that was hidden on purpose.
        if(isVisible_Selectedmark() == true)
            setSelectedMark();

        // A plain refresh clears every material mark. Callers that keep materials must redraw the
        // marks afterward.
        for (int i = 0; i < m_SubSelectedMark.Length; ++i)
        {
            m_SubSelectedMark[i].gameObject.SetActive(false);
        }
        
        hideToolTip();    
    }

    public void RefreshInventorySorting()
    {
        m_InvenUI.RefreshSorting();

        if(isVisible_Selectedmark() == true)
            setSelectedMark();

        hideToolTip();

        arrangeMaterialMarkNew();
    }


    void OnButtonClick(GameObject sender)
    {
		// Only the first nine characters are compared, so every cell whose name starts with
		// "itemcell_" is handled as an item cell whatever slot number follows.
		if (string.Compare(sender.name, 0, "itemcell_",0, 9) == 0)
        {
            clickItemCell(sender);
        }
        else if (string.Compare(sender.name, "Button_Sell") == 0)
        {
        }
        else if (string.Compare(sender.name, "Button_Sell_Sell") == 0)
        {
            sellSelectedItem();
        }
        else if (string.Compare(sender.name, "Button_Sell_Cancel") == 0)
        {
            closePopUp_Sell();
        }
        else if (string.Compare(sender.name, "Button_Enchant_Exec") == 0)
        {
            // The confirm popup's own IsEnable flag decides whether the enchant can run. When it
            // is false, only a log message is shown and the popup stays open.
            if (sender.transform.parent.GetComponent<LMHInvenUI_EncConfirm>().IsEnable == true)
            {
                shopEnchant();
                m_PopUp_Enchant.HideInventoryPopUp();
            }
            else
            {
                PAGlobalUI.Instance.m_Messagebox.AddLogMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "PA_148"));
            }
        }
        else if (string.Compare(sender.name, "Button_Enchant_Cancel") == 0)
        {
            closePopUp_Enchant();
        }
        else if (string.Compare(sender.name, "BlackBg") == 0)
        {
            if( m_PopUp_EnchantResult.gameObject.activeSelf == true)
                closePopUp_EnchantResult();
        }
    }

    void OnButtonPress(GameObject sender)
    {
        if (string.Compare(sender.name, 0, "itemcell_", 0, 9) == 0)
        {
            if (m_ToolTip.gameObject.activeSelf == true)
                hideToolTip();
        }
    }
#endregion

#region Clipping

    public void SetClipping_NormalView()
    {
        UIPanel panel = base.gameObject.transform.GetChild(0).GetComponent<UIPanel>();
        if (panel == null)
            return;
        
        // The clip size and the frame sprite positions are set together, so the frame stays around
        // the visible area.
        panel.baseClipRegion = new Vector4(0f, -250f, 720f, 660f);
        m_Sprite_Frame_Left_Top.height = 600;
        m_Sprite_Frame_Right_Top.height = 600;
        m_Sprite_Frame_Lefft_Bottom.transform.localPosition = new Vector3(m_Sprite_Frame_Lefft_Bottom.transform.localPosition.x, -507, m_Sprite_Frame_Lefft_Bottom.transform.localPosition.z);
        m_Sprite_Frame_Right_Bottom.transform.localPosition = new Vector3(m_Sprite_Frame_Right_Bottom.transform.localPosition.x, -507, m_Sprite_Frame_Right_Bottom.transform.localPosition.z);
    }

    public void SetClipping_ListView()
    {
        UIPanel panel = base.gameObject.transform.GetChild(0).GetComponent<UIPanel>();
        if (panel == null)
            return;
        
        panel.baseClipRegion = new Vector4(0f, -400f, 720f, 960f);
        m_Sprite_Frame_Left_Top.height = 884;
        m_Sprite_Frame_Right_Top.height = 884;
        m_Sprite_Frame_Lefft_Bottom.transform.localPosition = new Vector3(m_Sprite_Frame_Lefft_Bottom.transform.localPosition.x, -790, m_Sprite_Frame_Lefft_Bottom.transform.localPosition.z);
        m_Sprite_Frame_Right_Bottom.transform.localPosition = new Vector3(m_Sprite_Frame_Right_Bottom.transform.localPosition.x, -790, m_Sprite_Frame_Right_Bottom.transform.localPosition.z);
    }

    public void ChangeInventory_NormalMode()
    {
        // Tool Tip 끄기
        m_ToolTip.gameObject.SetActive(false);

        // 마숀체인지 표시 지우기
        for (int i = 0; i < m_SubSelectedMark.Length; ++i)
        {
            m_SubSelectedMark[i].gameObject.SetActive(false);
        }

        m_InvenUI.StopEnchantMode();
    }

    public void ChangeInventory_EnchantMode()
    {
        m_InvenUI.StartEnchantMode();
    }

    public void ChangeInventoryHeight(int hNumber)
    {
        UIPanel panel = base.gameObject.transform.GetChild(0).GetComponent<UIPanel>();
        if (panel == null)
            return;


        // A height of four rows uses the shorter clip region. Every other value uses the taller
        // one.
        if (hNumber == 4)
            panel.baseClipRegion = new Vector4(0f, -188f, 720f, 536f);
        else
            panel.baseClipRegion = new Vector4(0f, -260f, 720f, 680f);
    }
    
    public void RemoveMaterialItem(LMHInvenUI.MatItemInfo itemInfo)
    {
        m_InvenUI.RemoveMaterialItem(itemInfo);
        hideToolTip();
        arrangeMaterialMark();        
    }

    public void RemoveMaterialItem()
    {
        hideToolTip();
        arrangeMaterialMarkNew();
    }

#endregion
  
#region PopUp
    /// <summary>
    /// The dim background is shown exactly while a popup is open, so its state tells whether a
    /// popup is open.
    /// </summary>
    public bool IsOpenedPopUp()
    {
        return m_GO_BlackBg.activeSelf;
    }

    public void ClosePopUp()
    {
        // Only one popup is closed per call, checked in the order sell, enchant, result.
        if (m_PopUp_Sell.gameObject.activeSelf == true)
            closePopUp_Sell();
        else if (m_PopUp_Enchant.gameObject.activeSelf == true)
            closePopUp_Enchant();
        else if(m_PopUp_EnchantResult.gameObject.activeSelf == true)
            closePopUp_EnchantResult();
    }
    
    public void OpenPopUp_Sell()
    {
        m_GO_BlackBg.SetActive(true);
        ulong itemIndex = m_InvenUI.GetSelectedItemId(m_curCellRealIndex);
        m_PopUp_Sell.ShowInventoryPopUp(this, LMHInvenUI_PopUp.eInvenPopUpType.SELL, itemIndex);
    }
    
    void closePopUp_Sell()
    {
        m_PopUp_Sell.HideInventoryPopUp();
        m_GO_BlackBg.SetActive(false);
    }
    
    
    public void OpenPopUp_Enchant()
    {
        m_GO_BlackBg.SetActive(true);
        ulong itemIndex = m_InvenUI.GetSelectedItemId(m_curCellRealIndex);
        m_PopUp_Enchant.ShowInventoryPopUp(this, itemIndex, m_InvenUI.MatItemInfoList);
    }
    
    void closePopUp_Enchant()
    {
        m_PopUp_Enchant.HideInventoryPopUp();
        m_GO_BlackBg.SetActive(false);
    }

    void openPopUp_EnchantResult(ItemInfo itemInfo, List<ItemUpdateInfo> updateList)
    {
        m_PopUp_EnchantResult.ShowInventoryPopUp_EnchantResult( this, itemInfo, updateList); 
    }

    /// <summary>
    /// Closing the result popup ends enchant mode and then refreshes by item id, so the enchanted
    /// item stays selected.
    /// </summary>
    void closePopUp_EnchantResult()
    {        
        m_PopUp_EnchantResult.HideInventoryPopUp();
        m_GO_BlackBg.SetActive(false);
        LMHSubSceneGameUI.Instance.FinishEnchantMode();
        RefreshInventory(m_targetItemId);
    }
#endregion

#region Cell Click
    void clickItemCell(GameObject obj)
    {
        // 이 셀의 실제 인덱스를 구하는데 모든 셀들의 인덱스는 생성된 순서대로 주어지기 때문에 이 셀의 부모의 리얼 인덱스가 필요하다.
        int cellRealIndex = 0;
        // Cell objects are created in a fixed order, so the row's position in the full list comes
        // from the parent molecule's RealIndex. Without a molecule the row is taken as zero.
        LMHInvenUI_Molecule molecule = obj.transform.parent.GetComponent<LMHInvenUI_Molecule>();
        if (molecule != null)
            cellRealIndex = molecule.RealIndex;


        int localIndex = 0;
        // The slot number is read from the name after its first ten characters, so cell names must
        // keep that fixed prefix length. A name that is too short makes Substring throw, and a
        // name with a non-numeric tail makes int.Parse throw.
        localIndex = int.Parse(obj.name.Substring(10));
        
        // Cells are grouped in rows of five under a parent molecule, so the list index is row
        // index times five plus the cell's own slot. Example: row 3, slot 2 gives 3 * 5 + 2 = 17.
        int realIndex = cellRealIndex * 5 + localIndex;

        if (m_InvenUI.IsEmptyCell(realIndex) == true)
            return;

        LMHInvenUI_Cell cell = obj.GetComponent<LMHInvenUI_Cell>();
        if (cell == null)
            return;

        ItemInfo selectedItemInfo;

        // 대장간 모드일 경우
        if (LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.Blacksmith)
        {
            // 일반모드
            if (LMHSubSceneGameUI.Instance.GetInventorySmithMode() == LMHGameUI_Blacksmith.eSmithMode.Normal)
            {
                m_curCellRealIndex = realIndex;

                m_targetItemId = m_InvenUI.GetSelectedItemId(realIndex);
                        
                setSelectedMark(obj);
                setItemDetailInfo(m_targetItemId);
            }
            // 마법 부여모드
            else if (LMHSubSceneGameUI.Instance.GetInventorySmithMode() == LMHGameUI_Blacksmith.eSmithMode.Enchant)
            {
                // In enchant mode the selected target cell cannot also be picked as a material, so
                // clicking it does nothing.
                if (m_curCellRealIndex == realIndex)
                    return;

                bool bSuccess = m_InvenUI.AddMaterialItem(obj);
                if(bSuccess == true)
                    showToolTip(realIndex);
                else 
                    hideToolTip();

                arrangeMaterialMark();
            }
        }

        // 새로운 대장간 모드일 경우
        else if (LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.NewBlacksmith)
        {
            switch (LMHSubSceneGameUI.Instance.m_NewBlacksmith.CurrentState)
            {
                case LMHGameUI_NewBlacksmith.eBlacksmithMode.Enchant_Ready:
                {
                    m_curCellRealIndex = realIndex;

                    m_targetItemId = m_InvenUI.GetSelectedItemId(realIndex);

                    setSelectedMark(obj);

                    arrangeMaterialMarkNew();

                    LMHSubSceneGameUI.Instance.m_NewBlacksmith.m_SmithUI_Enchant.ClickItemCell(m_targetItemId);

                }
                break;

                case LMHGameUI_NewBlacksmith.eBlacksmithMode.Enchant_Selection:
                {
                    if (m_curCellRealIndex == realIndex)
                        return;
                    
                    selectedItemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(m_InvenUI.ItemInfoList[cell.RealIndex].item_id);
                    if (selectedItemInfo == null)
                        return;

                    if (LMHSubSceneGameUI.Instance.m_NewBlacksmith.m_SmithUI_Enchant.IsSelectableItem(selectedItemInfo))
                    {

                        bool bSuccess = LMHSubSceneGameUI.Instance.m_NewBlacksmith.m_SmithUI_Enchant.AddMaterialItem(cell);
                        if(bSuccess == true)
                            showToolTip(realIndex);
                        else
                            hideToolTip();
                    }
                    else 
                    {
                        hideToolTip();
                    }

                    arrangeMaterialMarkNew();
                }
                break;

                case LMHGameUI_NewBlacksmith.eBlacksmithMode.Sell_Selection:
                {
                    selectedItemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(m_InvenUI.ItemInfoList[cell.RealIndex].item_id);
                    if (selectedItemInfo == null)
                        return;

                    if (LMHSubSceneGameUI.Instance.m_NewBlacksmith.m_SmithUI_Sell.IsVendableItem(selectedItemInfo))
                    {
                        bool bSuccess = LMHSubSceneGameUI.Instance.m_NewBlacksmith.m_SmithUI_Sell.AddMaterialItem(cell);
                        if(bSuccess == true)
                            showToolTip(realIndex);
                        else
                            hideToolTip();
                    }
                    else 
                    {
                        hideToolTip();
                    }

                    arrangeMaterialMarkNew(); 
                }
                break;

                case LMHGameUI_NewBlacksmith.eBlacksmithMode.ItemList:
                {
                    showToolTip(realIndex);
                }
                break;
            }
        }
        else if (LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.BossModeReady)
        { 
            // Consumable items cannot be chosen for boss preparation, so a click on one leaves the
            // selection unchanged.
            if (cell != null)
            {
                if (cell.ItemType == ItemInfo.eInventoryType.INVEN_SUPPLY)
                    return;
            }

            m_curCellRealIndex = realIndex;

            setSelectedMark(obj);

            ulong itemId = m_InvenUI.GetSelectedItemId(realIndex);
            
            setItemDetailInfo(itemId);
        }
	}

    void setItemDetailInfo(ulong id)
    {
        LMHSubSceneGameUI.Instance.SetItemDetailInfo(id);
    }

    public void CheckSelectedMark()
    {
        setSelectedMark(m_curCellRealIndex);
    }

    void setSelectedMark()
    {
        // The index is found again from m_targetItemId because a refresh or re-sort can move the
        // item. FindIndex returns -1 when the item is gone, and the mark is then left where it was
        // because no cell is found.
        m_curCellRealIndex = m_InvenUI.ItemInfoList.FindIndex(itemInfo => itemInfo.item_id == m_targetItemId);
       
        LMHInvenUI_Cell cell = m_InvenUI.GetCellByItemId(m_targetItemId);
        if (cell != null)
        {
            setVisible_SelectedMark(true);
            setSelectedMark(cell.gameObject);
        }
    }

    void setSelectedMark(int idx)
    {
        LMHInvenUI_Cell cell = m_InvenUI.GetCelllbyRealIndex(idx);
        if (cell != null)
        {
            setVisible_SelectedMark(true);
            setSelectedMark(cell.gameObject);
        }
    }

    void setSelectedMark(GameObject obj)
    {
        setVisible_SelectedMark(true);
        // The x position comes from the cell and the y position from its row parent, because cells
        // are placed inside rows.
        m_SelectedMark.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.parent.transform.localPosition.y, m_SelectedMark.transform.localPosition.z);
    }

    void setVisible_SelectedMark(bool bVisible)
    {
        m_SelectedMark.gameObject.SetActive(bVisible);
    }

    bool isVisible_Selectedmark()
    {
        return m_SelectedMark.gameObject.activeSelf;
    }

    /// <summary>
    /// Mark i follows material i. Marks beyond the material count are hidden, and all of them are
    /// hidden when the list is null.
    /// </summary>
    void arrangeMaterialMark()
    {
        for (int i = 0; i < m_SubSelectedMark.Length; ++i)
        {
            // This also covers the case where there are more materials than marks, since only the
            // first m_SubSelectedMark.Length materials get a mark.
            if (m_InvenUI.MatItemInfoList == null || i >= m_InvenUI.MatItemInfoList.Count)
            {
                m_SubSelectedMark[i].gameObject.SetActive(false);
                continue;
            }

            LMHInvenUI_Cell cell = m_InvenUI.GetCelllbyRealIndex(m_InvenUI.MatItemInfoList[i].realIndex);
            if (cell != null)
            {
                m_SubSelectedMark[i].gameObject.SetActive(true);
                m_SubSelectedMark[i].transform.localPosition = new Vector3(cell.transform.localPosition.x, cell.transform.parent.transform.localPosition.y, m_SubSelectedMark[i].transform.localPosition.z);
            }
        }
    }

    /// <summary>
    /// This does nothing outside the new smithy mode, so the old smithy and boss screens keep using
    /// arrangeMaterialMark.
    /// </summary>
    void arrangeMaterialMarkNew()
    {
        if (LMHSceneGame.Instance.CurrentGameMode != LMHSceneGame.eGameMode.NewBlacksmith)
            return;

        switch (LMHSubSceneGameUI.Instance.m_NewBlacksmith.CurrentState)
        {
            case LMHGameUI_NewBlacksmith.eBlacksmithMode.Enchant_Ready:
            {
                for (int i = 0; i < m_SubSelectedMark.Length; ++i)
                {
                    // In Enchant_Ready, marks beyond the material count are hidden and the rest
                    // keep their old positions.
                    if (i >= LMHSubSceneGameUI.Instance.m_NewBlacksmith.m_SmithUI_Enchant.MatItemInfoList.Count)
                    {
                        m_SubSelectedMark[i].gameObject.SetActive(false);
                    }
                }
            }
            break;
            case LMHGameUI_NewBlacksmith.eBlacksmithMode.Enchant_Selection:
            case LMHGameUI_NewBlacksmith.eBlacksmithMode.Enchant_Selection_Sorting:
            {
                for (int i = 0; i < m_SubSelectedMark.Length; ++i)
                {
                    if (i >= LMHSubSceneGameUI.Instance.m_NewBlacksmith.m_SmithUI_Enchant.MatItemInfoList.Count)
                    {
                        m_SubSelectedMark[i].gameObject.SetActive(false);
                        continue;
                    }

                    LMHInvenUI_Cell cell = m_InvenUI.GetCellByItemId(LMHSubSceneGameUI.Instance.m_NewBlacksmith.m_SmithUI_Enchant.MatItemInfoList[i].matItem.item_id);
                    if (cell != null)
                    {
                        m_SubSelectedMark[i].gameObject.SetActive(true);
                        m_SubSelectedMark[i].transform.localPosition = new Vector3(cell.transform.localPosition.x, cell.transform.parent.transform.localPosition.y, m_SubSelectedMark[i].transform.localPosition.z);
                    }
                }
            }
            break;

            case LMHGameUI_NewBlacksmith.eBlacksmithMode.Sell_Selection:
            case LMHGameUI_NewBlacksmith.eBlacksmithMode.Sell_Selection_Sorting:
            {
                for (int i = 0; i < m_SubSelectedMark.Length; ++i)
                {
                    if (i >= LMHSubSceneGameUI.Instance.m_NewBlacksmith.m_SmithUI_Sell.MatItemInfoList.Count)
                    {
                        m_SubSelectedMark[i].gameObject.SetActive(false);
                        continue;
                    }

                    LMHInvenUI_Cell cell = m_InvenUI.GetCellByItemId(LMHSubSceneGameUI.Instance.m_NewBlacksmith.m_SmithUI_Sell.MatItemInfoList[i].matItem.item_id);
                    if (cell != null)
                    {
                        m_SubSelectedMark[i].gameObject.SetActive(true);
                        m_SubSelectedMark[i].transform.localPosition = new Vector3(cell.transform.localPosition.x, cell.transform.parent.transform.localPosition.y, m_SubSelectedMark[i].transform.localPosition.z);
                    }
                }
            }
            break;
        }
    }

    void showToolTip(int cellIdx)
    {
        // The tooltip is switched on before the item lookup. If the item is not found, it stays
        // visible with its old content.
        m_ToolTip.gameObject.SetActive(true);

        ulong itemId = m_InvenUI.GetSelectedItemId(cellIdx);
            
        ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(itemId);

        if (itemInfo == null)
            return;

        m_ToolTip.Initialize(itemInfo);
        
        // The tooltip's parent is moved to the inventory panel's position so the cell coordinates
        // line up with it.
        m_ToolTip.transform.parent.localPosition = m_InvenUI.m_ParentPanel.transform.localPosition;
        
        Vector3 cellPos = m_InvenUI.GetCellPosition(cellIdx);
        m_ToolTip.transform.localPosition = new Vector3(cellPos.x, cellPos.y + 50f, m_ToolTip.transform.localPosition.z);
        
        // Cells at x of 200 or more open the tooltip toward the left so it stays on screen.
        if (cellPos.x >= 200f)
        {
            m_ToolTip.UpdateToolTip_FromRight();
        }
        else
        {
            m_ToolTip.UpdateToolTip_FromLeft();
        }
    }

    void hideToolTip()
    {
        m_ToolTip.gameObject.SetActive(false);
    }

#endregion

#region uGUI
    void sellSelectedItem()
    {

        ulong itemId = m_InvenUI.GetSelectedItemId(m_curCellRealIndex);

        ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(itemId);

        if (itemInfo == null)
        {
            Debug.Log("itemInfo is null");
           return;
        }

        Debug.Log("Send SellItem to DranotraLib ID" + itemInfo.item_id.ToString());
        PANetwork.Instance.GetShopNetwork().DoRequestSellItem(itemInfo.item_id, onShopSellingItem);
    }

    void onShopSellingItem(ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET ackPacket)
    {
        if (ackPacket.result == eShopTradeResult.TRADE_OK)
        {
			// The sold item is looked up again by the current cell index when the reply arrives,
			// so m_curCellRealIndex must not change between the request and this reply.
			var itemId = m_InvenUI.GetSelectedItemId(m_curCellRealIndex);
			
			ItemInfo info = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(itemId);

            if (info != null)
            {
                // Only one unit is removed locally when the server reports success. The list is
                // rebuilt later by the refresh at the end of this method.
                PAGameDataManager.instance.GetCurrentAccount().AccountInventory.RemoveItemByItemId(info.item_id, 1);
            }
        }
        else 
        {
            string sellFailResult = "";
            switch(ackPacket.result)
            {
                
                case eShopTradeResult.HAVE_NOTPROPER_ITEM_CANTREPAIR:
                    sellFailResult= PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "PA_143");
                    break;
                
#if false // eShopTradeResult has no results of these meanings
                case eShopTradeResult.Error_144_InvalidItemCount:
                    sellFailResult= PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "PA_144");
                    break;
                
                case eShopTradeResult.Error_146_InvalidItemID:
                    sellFailResult= PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "PA_146");
                    break;
                
                case eShopTradeResult.Error_145_DumpInvalidItem:
                    sellFailResult= PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "PA_145");
                    break;
#endif
            }
            
            // The failure text and the numeric result code are both passed to the format. A result
            // code not listed above leaves the failure text empty.
            PAGlobalUI.Instance.m_Messagebox.AddLogMessage(string.Format(
                PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "PA_147"),
                sellFailResult, 
                (int)ackPacket.result));
        }

		// Crystals are updated from the reply on both success and failure, but only when the
		// server included the field.
		if (ackPacket.crystalsSpecified)
			PAGameDataManager.instance.GetCurrentAccount().SetAccountCrystal(ackPacket.crystals);

		// The popup is closed and the list rebuilt on both success and failure, so the screen
		// always shows the current inventory.
		closePopUp_Sell();
        RefreshInventory(m_curCellRealIndex);
    }

    void closeBlackBg()
    {
        m_GO_BlackBg.SetActive(false);
    }
	
	void shopEnchant()
	{
		var materialList = m_InvenUI.GetMaterialItemList();
        // A null material list stops the request and nothing is sent. An empty list is still sent
        // to the server.
        if (materialList == null)
            return;

		var itemId = m_InvenUI.GetSelectedItemId(m_curCellRealIndex);
		
		PANetwork.Instance.GetEnchantNetwork().DoRequestShopEnchant(itemId, materialList, onShopEnchantItem);
	}

	void onShopEnchantItem(ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET ackPacket)
	{
		if (ackPacket.result == ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.ENCHANT_SUCCESS)
		{
			// Materials used in the enchant are written back one by one, and null entries in the
			// reply are skipped.
			foreach (var item in ackPacket.use_item_info_list)
			{
				if (item != null)
                {
					PAGameDataManager.instance.GetCurrentAccount().AccountInventory.ChangeArcaItemData(item);
                }
			}
			
			if (ackPacket.costSpecified)
				Debug.Log("소모 비용 : " + ackPacket.cost);

		    if (ackPacket.crystalsSpecified)
			    PAGameDataManager.instance.GetCurrentAccount().SetAccountCrystal(ackPacket.crystals);
			
		    // The target item is written back before the result popup opens, so the popup and the
		    // next refresh show the enchanted values.
		    PAGameDataManager.instance.GetCurrentAccount().AccountInventory.UpdateEquipItemData(ackPacket.target_item_info);
			
		    openPopUp_EnchantResult(ackPacket.target_item_info, ackPacket.update_info_list);
            
            PASoundManager.Instance.PlayAuioClip(m_AudioClip_EnchantSuccess); 
		}
		else 
		{
			string enchantFailResult = "";
            
            switch(ackPacket.result)
			{
				case ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.ENCHANT_FAIL_TARGET_ITEM_NOT_FOUND:
				enchantFailResult = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "PA_170");
				break;
				
#if false // eResultCode has no result of this meaning
				case ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.PA_171_InvalidMaterialItemID:
				enchantFailResult = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "PA_171");
				break;
#endif
				
				case ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.ENCHANT_FAIL_NOT_ENOUGH_MONEY:
				enchantFailResult = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "PA_172");
				break;
				
				case ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode.ENCHANT_FAIL_NO_MATERIAL_ITEMS:
				enchantFailResult = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "PA_173");
				break;
			}
			
			// The failure message is built from the looked-up text and the numeric result code. An
			// unlisted code leaves the text part empty.
			enchantFailResult = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "PA_147"), enchantFailResult, (int)ackPacket.result);
			
			PAGlobalUI.Instance.m_Messagebox.ShowMessageBox();
			PAGlobalUI.Instance.m_Messagebox.SetMessage(enchantFailResult);
			// On failure the dim background is cleared only from the message box button, so it
			// stays until the player confirms.
			PAGlobalUI.Instance.m_Messagebox.SetOneButtonMode(
				PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "PA_31"),
				closeBlackBg
				);
		}
	}
#endregion

#region Sort Inventory
    public void SortInventory(SortingType type)
    {
        m_CurrentSortingType = type;
        // The sort choice is saved before the refresh, so the next time the screen opens it uses
        // the same order.
        f.StoreHelper.Instance.SetInventorySortingType(m_CurrentSortingType);
        RefreshInventorySorting();
    }
#endregion
}
