using UnityEngine;
using LitJson;
using System;
using System.Collections.Generic;
using dranotra;

public class LMHGameUI_SkillBook : LMHGameUI
{
    /// <summary>
    /// Normal is browsing. ReadyToSubmit waits for a set cell to receive the selected skill.
    /// </summary>
    public enum eSkillBookProcessState
    {
        Normal = 0,
        ReadyToSubmit
    }

    #region UI_DEFINE
    #region INSPECTOR
    public LMUIButtonScale m_LMUIButtonScale_BackButton;
    public LMUIButtonImage m_LMUIButtonImage_PopupCancel;

    public GameObject m_GO_Tip;
    public LMUIButtonMessage m_LMUIButtonMessage_CloseTip;
    public PAUILabel m_Label_CrystalCount;
    public PAUILabel m_Label_TrainingBookCount;
    public LMHSkillUI_PopUp m_SkillEnchantPopUp;
    public GameObject m_BlackBG_PopUp;

    public UIPanel m_Panel_SkillCellList;
    private List<LMHSkillUI_Molecule> m_skillMolList;

    public GameObject m_BlackBG_Submit;
    #endregion
    #endregion

    /// <summary>
    /// This is the currency sent with a learn request. It defaults to Crystal and is set by
    /// UseCurrency_Crystal and UseCurrency_Book.
    /// </summary>
    private dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType m_currencyType = dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_CRYSTAL;
    #region Member var
    //선택 상태.
    private uint m_selected_skillId = 0;
    /// <summary>
    /// A group id of 0 means no skill is selected.
    /// </summary>
    private uint m_selected_skillGroupId = 0; //선택된 스킬 id (테이블상의)
    private int m_selected_SetIndex = 0; //선택된 세트
    private int m_selected_SetCellIndex = 0;
    /// <summary>
    /// -1 means no molecule is selected. changeDepth_SkillMol skips negative values.
    /// </summary>
    private int m_selected_skillMolIndex = -1;

    //스킬북 진행 상태.
    private eSkillBookProcessState m_curSkillBookProcessState = eSkillBookProcessState.Normal;
    public LMHSkillUI_Set m_SkillSet;
    #endregion

    public dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType CurrencyType
    {
        get
        {
            return m_currencyType;
        }
    }

    #region InterfaceMembers
    /// <summary>
    /// Selection is reset before initialize, because setDatas marks the selected group and selects
    /// the equipped set.
    /// </summary>
    public override void StartLMHGameUI()
    {
        //하단에 나타나는 팁 비활성화
        m_GO_Tip.SetActive(false);
        PASoundManager.Instance.StartDucking();
        m_selected_skillMolIndex = -1;
        m_selected_skillId = 0;
        m_selected_skillGroupId = 0;
        m_selected_SetIndex = 0;

        m_BlackBG_Submit.SetActive(false);
        m_BlackBG_PopUp.SetActive(false);
        m_SkillEnchantPopUp.gameObject.SetActive(false);

        initialize();

        setSkillSets(m_selected_SetIndex);
        changeSkillBookProcessState(eSkillBookProcessState.Normal);

        LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();
    }
    
    //UI 종료 시
    public override void StopLMHGameUI()
    {
        PASoundManager.Instance.FinishDucking();

        // Only in ReadyToSubmit is a molecule raised and the cell marks shown. Both are undone
        // here so the screen reopens clean. This must run before clear() empties m_skillMolList,
        // or changeDepth_SkillMol would return early.
        if (m_curSkillBookProcessState == eSkillBookProcessState.ReadyToSubmit)
        {
            m_SkillSet.ShowCellSelectingMark(false);
            changeDepth_SkillMol(false);
        }

        clear();
    }

    private void initialize()
    {
        // The old list is emptied, then replaced. Molecules are rebuilt from the panel's children
        // on every start, and children without the component are skipped.
        if (m_skillMolList != null)
        {
            m_skillMolList.Clear();
        }
        m_skillMolList = new List<LMHSkillUI_Molecule>();

        for(int i=0;i<m_Panel_SkillCellList.transform.childCount;++i)
        {
            LMHSkillUI_Molecule sm = m_Panel_SkillCellList.transform.GetChild(i).GetComponent<LMHSkillUI_Molecule>();
            if(null == sm)
            {
                continue;
            }
            m_skillMolList.Add(sm);
        }
        Debug.Log("m_skillMolList=" + m_skillMolList.Count);

        setDatas();

        changeSkillBookProcessState(eSkillBookProcessState.Normal);
    }

    private void clear()
    {
        if (m_skillMolList != null)
        {
            m_skillMolList.Clear();
        }
    }

    private void refreshAfterEnchant()
    {
        setDatas();
    }
    #endregion

    #region BackButtonDelegate
    /// <summary>
    /// This always returns true, so the back key is never passed on. The tip is closed first. A
    /// popup is cancelled only in Normal. Everything else is routed through the on-screen back
    /// button, so both paths share its handling.
    /// </summary>
    public override bool OnBackButtonPressed()
    {
        //1. 튜토리얼 연출 중에는 예외.
        if (m_GO_Tip.activeSelf)
        {
            m_LMUIButtonMessage_CloseTip.OnClick();
            return true;
        }

        //1. 스킬북 프로세스
        if (m_curSkillBookProcessState == eSkillBookProcessState.Normal)
        {
            if(isOpenedPopUp())
            {
                m_LMUIButtonImage_PopupCancel.OnClick();
                return true;
            }
        }

        m_LMUIButtonScale_BackButton.OnClick();
        return true;
    }
    #endregion

    #region ClickFunctions
    private void OnButtonClick(GameObject sender)
    {
        if ( string.Compare(sender.name,"BackButton") == 0)
        {
            // In ReadyToSubmit, back only cancels assignment. Skill slots are saved and the mode
            // changes only from Normal.
            if(m_curSkillBookProcessState == eSkillBookProcessState.ReadyToSubmit)
            {
                changeSkillBookProcessState(eSkillBookProcessState.Normal);
                return;
            }

            //스킬셋 저장
            PAGameDataManager.instance.GetCurrentAccount().SaveChangedSkillSlot();

            LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Battle_Normal);
        }
        else if(sender.name.StartsWith("SkillCell_"))
        {
            clickSkillMolecule(sender);
        }
        //learn
        else if (string.Compare(sender.name, "B_Learn") == 0)
        {
            clickEnchant(sender);
        }
        //enchant
        else if (string.Compare(sender.name, "Enchant") == 0)
        {
            // Enchant is ignored while a set cell is being chosen. B_Learn has no such guard.
            if (m_curSkillBookProcessState == eSkillBookProcessState.ReadyToSubmit)
            {
                return;
            }

            clickEnchant(sender);
        }
        else if(string.Compare(sender.name, "Submit") == 0)
        {
            clickSubmit(sender);
        }
        else if(sender.name.StartsWith("SetButton_"))
        {
            // The parsed index is checked before the set is switched. Int32.Parse throws on a name
            // whose tail is not a number, so button names must keep that form.
            int skillSetBtnInt = Int32.Parse(sender.name.Substring("SetButton_".Length));
            if ( skillSetBtnInt >= 0)
            {
                changeSkillSet(skillSetBtnInt);
            }
        }
        else if(string.Compare(sender.name,"SkillSlot_Remover")==0)
        {
            clickSetCellRemover(sender);
        }
        else if ( sender.name.StartsWith("SkillSlot_") )
        {
            int idx = Int32.Parse(sender.name.Substring("SkillSlot_".Length));
            if ( idx >= 0)
            {
                clickSetCell(idx);
            }
        }
        else if( string.Compare(sender.name,"B_EnchantDo") == 0 )
        {
            enchantSkill();
            closePopUp();
        }
        else if( string.Compare(sender.name,"B_EnchantCancel") == 0 )
        {
            closePopUp();
        }
        else if(sender.name == "TipButton")
        {
            m_GO_Tip.SetActive(true);
        }
        else if(sender.name == "CloseTipButton")
        {
            m_GO_Tip.SetActive(false);
        }
    }
    #endregion

    public void UseCurrency_Crystal()
    {
        m_currencyType = dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_CRYSTAL;
    }

    public void UseCurrency_Book()
    {
        m_currencyType = dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_SKILL_BOOK;
    }

    //table 및 server data에서 스킬 산개 정보들 쌓는 곳
    private void setDatas()
    {
        m_Label_CrystalCount.text = string.Format("{0}", PAGameDataManager.instance.GetCurrentAccount().AccountCrystal);
        m_Label_TrainingBookCount.text = string.Format("{0}", PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetTrainingBookCount());

        List<LMHGameData_Skill.cSkillGroup> lst = PAGameDataManager.instance.GetCurrentAccount().GetSkillGroups();

        // With no skill groups, the molecules keep what they showed before and equipped marks are
        // not refreshed. The labels above are still updated.
        if(lst.Count <= 0)
        {
            return;
        }

        List<LMHGameData_Skill.cSkillGroup> lstActives = new List<LMHGameData_Skill.cSkillGroup>();
        List<LMHGameData_Skill.cSkillGroup> lstPassives = new List<LMHGameData_Skill.cSkillGroup>();

        foreach(LMHGameData_Skill.cSkillGroup skillGroup in lst)
        {
            if(LMHDataDefine.eSkillType.Active == skillGroup.m_SkillData.m_TYPE)
            {
                lstActives.Add(skillGroup);
            }
            else if (LMHDataDefine.eSkillType.Passive == skillGroup.m_SkillData.m_TYPE)
            {
                lstPassives.Add(skillGroup);
            }
        }

        //액티브 스킬 표시
        for(int i=0;i<15;++i)
        {
            if (i >= lstActives.Count)
            {
                m_skillMolList[i].gameObject.SetActive(false);
                continue;
            }
            // The selected group is matched by group id, not skill id. m_selected_skillId is
            // refreshed here, so after an upgrade it follows the group's current skill, and the
            // next enchant targets the new level.
            if(lstActives[i].m_uiGroupID == m_selected_skillGroupId)
            {
                m_selected_skillId = lstActives[i].m_arcaSkillInfo.skill_id;

                m_skillMolList[i].Initialize(
                    lstActives[i],
                    LMHSkillUI_Molecule.eMoleculeState.Selected);
                continue;
            }

            m_skillMolList[i].Initialize(
                    lstActives[i],
                    LMHSkillUI_Molecule.eMoleculeState.Normal);

        }

        //패시브 스킬 표시
        for (int i = 15; i < 20; ++i)
        {
            if (i >= lstPassives.Count+15)
            {
                m_skillMolList[i].gameObject.SetActive(false);
                continue;
            }

            if (lstPassives[i- 15].m_uiGroupID == m_selected_skillGroupId)
            {
                m_selected_skillId = lstPassives[i- 15].m_arcaSkillInfo.skill_id;

                m_skillMolList[i].Initialize(
                    lstPassives[i- 15],
                    LMHSkillUI_Molecule.eMoleculeState.Selected);

                Debug.Log("next_skill_id= "+ lstPassives[i- 15].m_arcaSkillInfo.next_skill_id);
                continue;
            }

            m_skillMolList[i].Initialize(
                    lstPassives[i- 15],
                    LMHSkillUI_Molecule.eMoleculeState.Normal);
        }

        // Equipped marks are redrawn after every cell is reinitialized, so Initialize cannot leave
        // a stale mark.
        setEquipped(m_selected_SetIndex);

        lstPassives.Clear();
        lstActives.Clear();
    }

    #region ClickEvents
    //스킬 아이콘 클릭 시 (테두리 및 빨간색 깜빡이도록)
    private void clickSkillMolecule(GameObject go)
    {
        //스킬 선택셋 모드인 경우 리턴
        if(m_curSkillBookProcessState == eSkillBookProcessState.ReadyToSubmit)
        {
            changeSkillBookProcessState(eSkillBookProcessState.Normal);
            return;
        }

        //0. 선택한 그룹 id
        uint iGroupID = go.GetComponent<LMHSkillUI_Molecule>().m_SkillCell.SkillGroupID;
        m_selected_skillId = go.GetComponent<LMHSkillUI_Molecule>().m_SkillCell.SkillID;
        // The molecule index comes from the object name after "SkillCell_". It must equal the
        // molecule's position in m_skillMolList, which changeDepth_SkillMol indexes.
        m_selected_skillMolIndex = Int32.Parse(go.name.Substring("SkillCell_".Length));

        //01. 이미 눌려진 것 처리
        if(m_selected_skillGroupId == iGroupID)
        {
            foreach (LMHSkillUI_Molecule mol in m_skillMolList)
            {
                if (mol.m_SkillCell.SkillGroupID == iGroupID)
                {
                    mol.SetStateNormal();
                    break;
                }
            }
           
            //0.Clear
            m_selected_skillGroupId = 0;
            m_selected_skillId = 0;
            m_selected_skillMolIndex = -1;

            return;
        }

        //1. 이전 스킬그룹 릴리즈
        foreach (LMHSkillUI_Molecule mol in m_skillMolList)
        {
            if (mol.m_SkillCell.SkillGroupID == m_selected_skillGroupId)
            {
                mol.SetStateNormal();
                break;
            }
        }

        //2. 선택한 스킬그룹 눌림 처리
        foreach (LMHSkillUI_Molecule mol in m_skillMolList)
        {
            if (mol.m_SkillCell.SkillGroupID == iGroupID)
            {
                mol.SetStatePressed();
                break;
            }
        }

        m_selected_skillGroupId = iGroupID;
    }

    //스킬 학습 / 강화 팝업
    private void clickEnchant(GameObject go)
    {
        //0.선택한 스킬 메릴 확인
        LMHSkillUI_Molecule mol = go.transform.parent.GetComponent<LMHSkillUI_Molecule>();
        if (null == mol)
        {
            return;
        }

        LMHGameData_Skill.cSkillGroup skillGroup =
            PAGameDataManager.instance.GetCurrentAccount().GetSkillGroupBySkillId(mol.m_SkillCell.SkillID);
        if (null == skillGroup)
        {
            return;
        }

        // The popup's confirm learns this row's skill, whichever row is selected.
        m_selected_skillId = mol.m_SkillCell.SkillID;
        //01. 팝업창
        openPopUp(skillGroup);
    }

    //스킬 세트 저장 / 스킬 셋 등록 누를경우
    private void clickSubmit(GameObject go)
    {
        changeSkillBookProcessState(eSkillBookProcessState.ReadyToSubmit);
    }

    #endregion

    #region Process
    //스킬북 작업 단계 변경
    private void changeSkillBookProcessState(eSkillBookProcessState state)
    {
        m_curSkillBookProcessState = state;

        switch (state)
        {
            case eSkillBookProcessState.Normal:
                {
                    m_SkillSet.ShowCellSelectingMark(false);
                    m_BlackBG_Submit.SetActive(false);
                    changeDepth_SkillMol(false);
                }
                break;
            case eSkillBookProcessState.ReadyToSubmit:
                {
                    m_SkillSet.ShowCellSelectingMark(true);
                    m_BlackBG_Submit.SetActive(true);
                    changeDepth_SkillMol(true);
                }
                break;
            default:
                break;
        }
    }

    private void setSkillSets(int setIndex)
    {
        LMHGameData_Skill.cSkillGroup A = null;
        LMHGameData_Skill.cSkillGroup B = null;
        LMHGameData_Skill.cSkillGroup C = null;

        // A slot that returns null stays null and is passed as an empty cell.
        if(PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex,0)!=null)
        {
            A = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 0);
        }
        if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 1) != null)
        {
            B = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 1);
        }
        if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 2) != null)
        {
            C = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 2);
        }

        m_SkillSet.SetSkillSets(setIndex,A,B,C);
    }

    private void changeSkillSet(int idx)
    {
        // Reselecting the current set does nothing.
        if (idx == m_selected_SetIndex)
        {
            return;
        }
        m_selected_SetIndex = idx;
        setSkillSets(m_selected_SetIndex);
        setEquipped(m_selected_SetIndex);
    }

    private void refreshSkillSet()
    {
        setSkillSets(m_selected_SetIndex);
        setEquipped(m_selected_SetIndex);
    }
    #endregion

    #region SkillModeFunctions
    //스킬 세트 클릭
    private void clickSetCell(int idx)
    {
        //1. 스킬북 프로세스
        if (m_curSkillBookProcessState == eSkillBookProcessState.Normal)
        {
            m_SkillSet.ToggleSetCellState(idx);
            return;
        }

        if (m_curSkillBookProcessState == eSkillBookProcessState.ReadyToSubmit)
        {
            m_selected_SetCellIndex = idx;

            // A group may sit in only one cell of a set. Any cell already holding the selected
            // group is cleared to 0 before the group is placed in the chosen cell. Clearing first
            // means that picking the same cell still ends with the group in it.
            for (int i = 0; i < 3; ++i)
            {
                if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(m_selected_SetIndex, i) != null)
                {
                    uint iSkillGroupID = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(m_selected_SetIndex, i).m_uiGroupID;

                    if (iSkillGroupID == m_selected_skillGroupId)
                    {
                        iSkillGroupID = 0;

                        Debug.Log("Cancel spell in cell " + i);
                        PAGameDataManager.instance.GetCurrentAccount().ChangeSkillSlot(m_selected_SetIndex, i, iSkillGroupID);  
                        
                        break;
                    }
                }
            }

            // This runs even when no skill is selected, in which case m_selected_skillGroupId is 0
            // and the chosen cell is written as empty.
            PAGameDataManager.instance.GetCurrentAccount().ChangeSkillSlot(m_selected_SetIndex, m_selected_SetCellIndex, m_selected_skillGroupId);
            // Leaving ReadyToSubmit must happen before the refresh. It lowers the molecule's depth
            // using m_selected_skillMolIndex, which the refresh does not touch.
            changeSkillBookProcessState(eSkillBookProcessState.Normal);
            refreshSkillSet();
        }
    }
    #endregion

    #region PopUpFunctions
    //팝업 여부 리턴
    private bool isOpenedPopUp()
    {
        return m_BlackBG_PopUp.activeSelf;
    }

    //팝업 여는 함수.
    private void openPopUp(LMHGameData_Skill.cSkillGroup skillGroup)
    {
        m_BlackBG_PopUp.SetActive(true);
        m_SkillEnchantPopUp.OpenPopUpWindow(this,skillGroup);
    }

    //팝업 닫는 함수.
    private void closePopUp()
    {
        m_BlackBG_PopUp.SetActive(false);
        m_SkillEnchantPopUp.ClosePopUpWindow();
    }
    #endregion

    #region MANIPULATE_SKILL_MOLS
    private void changeDepth_SkillMol(bool bUp)
    {
        // This does nothing when no molecule is selected or the list is empty, so state changes
        // before initialize or after clear are harmless.
        if((null == m_skillMolList) || (m_skillMolList.Count <= 0) || (m_selected_skillMolIndex<0))
        {
            return;
        }
        m_skillMolList[m_selected_skillMolIndex].ChangeDepth(bUp,this);
    }
    #endregion

    private void clickSetCellRemover(GameObject obj)
    {
        //skill slot idx. parent is a cell.(obj is a remover)
        int slotIdx = Int32.Parse(obj.transform.parent.name.Substring("SkillSlot_".Length));

        //remove skill slot.
        PAGameDataManager.instance.GetCurrentAccount().ChangeSkillSlot(m_selected_SetIndex,slotIdx,0);

        obj.transform.parent.GetComponent<LMHSkillUI_Cell>().Toggle_Remover();
        obj.transform.parent.GetComponent<LMHSkillUI_Cell>().ClearAfterRemove();

        // Both the set view and the equipped marks are redrawn, since removing a slot changes
        // both.
        setSkillSets(m_selected_SetIndex);
        setEquipped(m_selected_SetIndex);
    }

    private void setEquipped(int setIndex)
    {
        LMHGameData_Skill.cSkillGroup A = null;
        LMHGameData_Skill.cSkillGroup B = null;
        LMHGameData_Skill.cSkillGroup C = null;

        if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 0) != null)
        {
            A = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 0);
        }
        if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 1) != null)
        {
            B = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 1);
        }
        if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 2) != null)
        {
            C = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 2);
        }

        // All marks are cleared first, so a group dropped from the set loses its mark. Each slot
        // then marks at most one molecule.
        foreach (LMHSkillUI_Molecule mol in m_skillMolList)
        {
            mol.SetVisible_Equipped(false);
        }

        if (A != null)
        {
            foreach (LMHSkillUI_Molecule mol in m_skillMolList)
            {
                if (A.m_uiGroupID == mol.m_SkillCell.SkillGroupID)
                {
                    mol.SetVisible_Equipped(true);
                    break;
                }
            }
        }
        if (B != null)
        {
            foreach (LMHSkillUI_Molecule mol in m_skillMolList)
            {
                if (B.m_uiGroupID == mol.m_SkillCell.SkillGroupID)
                {
                    mol.SetVisible_Equipped(true);
                    break;
                }
            }
        }
        if (C != null)
        {
            foreach (LMHSkillUI_Molecule mol in m_skillMolList)
            {
                if (C.m_uiGroupID == mol.m_SkillCell.SkillGroupID)
                {
                    mol.SetVisible_Equipped(true);
                    break;
                }
            }
        }
    }

    #region ENCHANT_SKILL_NETWORK
    /// <summary>
    /// The skill is looked up by m_selected_skillId, which clickEnchant sets to the popup's row, so
    /// nothing is sent when no skill group holds it.
    /// </summary>
    private void enchantSkill()
    {
        Debug.Log("enchantSkill");
        List<LMHGameData_Skill.cSkillGroup> lst = PAGameDataManager.instance.GetCurrentAccount().GetSkillGroups();

        if (lst.Count <= 0)
        {
            Debug.Log("No Skills");
            return;
        }

        //Skill이 있는지 조회.
        int idx = lst.FindIndex(obj => obj.m_arcaSkillInfo.skill_id == this.m_selected_skillId);

        if (idx<0)
        {
            Debug.Log("No Skills in list");
            return;
        }

        uint newSkillID;

        //Learned 된 스킬이면 다음 스킬로.
        if (lst[idx].m_arcaSkillInfo.is_learned)
        {
            newSkillID = lst[idx].m_arcaSkillInfo.next_skill_id;
        }
        else //아니면 스킬 그룹의 처음 스킬로.
        {
            newSkillID = lst[idx].m_arcaSkillInfo.skill_id;
        }

        Debug.Log("learn skill_id=" + newSkillID.ToString());

        // The result arrives through onSkillEnchantCompleted. The popup is closed right after this
        // call, without waiting for the reply.
        PAGameDataManager.instance.GetCurrentAccount().LearnSkill(newSkillID, m_currencyType, onSkillEnchantCompleted);
    }

    private void onSkillEnchantCompleted(ARCACLIENT_LEARN_SKILL_ACK_PACKET ackPacket)
    {
        Debug.Log("Enchant result = " + ackPacket.result);

        if(ackPacket.result == ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_SUCCESS)
        {
            // Only the used item with name_id 20000 updates the inventory. Other used items are
            // logged only.
            if(null != ackPacket.used_item)
            {
                Debug.Log("UsedItem Type= " + ackPacket.used_item.name_id + ", needCount=" + ackPacket.used_item.amount);
                if(ackPacket.used_item.name_id == 20000)
                {
                    PAGameDataManager.instance.GetCurrentAccount().AccountInventory.ChangeSupplyItemData(
                        ackPacket.used_item);
                }
            }

            // Crystals are updated only when the server set the field, so a reply without it keeps
            // the local count.
            if(ackPacket.crystalsSpecified)
            {
                Debug.Log("crystels= " + ackPacket.crystals);
                PAGameDataManager.instance.GetCurrentAccount().SetAccountCrystal(
                    ackPacket.crystals);
            }
            
            // The lists and the count labels are redrawn only after a successful result.
            refreshAfterEnchant();
        }
        else
        {
            string str = string.Empty;
            // A result code with no case leaves str empty. The message then shows only the numeric
            // code in parentheses.
            switch (ackPacket.result)
            {
                case ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_MONEY when m_currencyType == dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_CRYSTAL:
                    {
                        str = PADataManager.Instance.GetText(
                            PADataManager.PADataType.CommonText, "E_ERR_SKILL_NEED_CRYSTAL");
                    }
                    break;
                case ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NEED_PREV_SKILL:
                    {
                        str = PADataManager.Instance.GetText(
                            PADataManager.PADataType.CommonText, "E_ERR_SKILL_NEED_EVOLVE");
                    }
                    break;

                case ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_MONEY:
                    {
                        str = PADataManager.Instance.GetText(
                            PADataManager.PADataType.CommonText, "E_ERR_SKILL_NEED_ITEM");
                    }
                    break;

                case ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_ACCOUNT_GRADE:
                    {
                        str = PADataManager.Instance.GetText(
                            PADataManager.PADataType.CommonText, "E_ERR_SKILL_NEED_CLEAR_MAIN_STORY");
                    }
                    break;

#if false // eResultCode has no result of this meaning
                case ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.RESULT_ERROR_NEED_MONAD:
                    {
                        str = PADataManager.Instance.GetText(
                            PADataManager.PADataType.CommonText, "E_ERR_SKILL_NEED_MONAD");
                    }
                    break;
#endif

                case ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL:
                    {
                        str = PADataManager.Instance.GetText(
                            PADataManager.PADataType.CommonText, "E_ERR_SKILL_REASON_UNKNOWN");
                    }
                    break;
            }

            // The numeric result is appended, for example "text(3)" for code 3.
            str = string.Format("{0}({1})", str, (int)ackPacket.result);
            PAGlobalUI.Instance.m_Messagebox.AddLogMessage(str);
        }
    }
    #endregion
}
