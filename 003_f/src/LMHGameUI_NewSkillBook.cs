/*
 * Runs a skill book screen that lists the account's skill groups as scrolling rows, lets the
 * player put skills into three slots of a chosen skill set, and sends requests to learn the next
 * level of a skill. Starting the screen splits the account's groups into active and passive lists
 * and clones row objects to fit the longer list, then enters Submit_Active_Ready. Each button
 * reports its GameObject name to OnButtonClick, which turns it into a mode change, a selection or
 * a slot edit. changeSkillBookMode is the only writer of the current mode; it sets the tab
 * buttons, the list clip region and which list fills the rows. Learning goes through a popup, a
 * LearnSkill call with the chosen currency and a later callback that updates crystals or items and
 * rebuilds the rows.
 */
using System;
using System.Collections.Generic;
using LMHDataDefine;
using dranotra;

public class LMHGameUI_NewSkillBook : LMHGameUI
{
    #region tyeps
    /// <summary>
    /// Submit modes show the skill set panel and Enchant modes hide it. Submit_Active is the
    /// slot-picking step entered from the submit button, and the tab buttons ignore it.
    /// </summary>
    public enum eSkillBookMode
    {
        Submit_Active_Ready,
        Submit_Active,
        Submit_Passive_Ready,
        Enchant_Active_Ready,
        Enchant_Passive_Ready,
    }
    #endregion

    /// <summary>
    /// Written only by changeSkillBookMode; initialize sets it to Submit_Active_Ready before any
    /// click can read it.
    /// </summary>
    private eSkillBookMode m_currentState;

    public LMUIButtonScale m_LMUIButtonScale_BackButton;

    public PAUILabel m_Label_CrystalCount;
    public PAUILabel m_Label_TrainingBookCount;

    public LMUIButtonImage m_Button_TabSubmit;
    public LMUIButtonImage m_Button_TabEnchant;

    public LMUIButtonImage m_Button_TabActive;
    public LMUIButtonImage m_Button_TabPassive;

    public UIPanel m_Panel_SkillCellList;
    public LMHSkillUI_Molecule m_skillMolecule;
    /// <summary>
    /// Row clones made from the m_skillMolecule template, shared by the active and passive tabs;
    /// initDatas only adds to it, and clear destroys every clone.
    /// </summary>
    private List<LMHSkillUI_Molecule> m_skillMolList;

    public UnityEngine.GameObject m_BlackBG_Submit;
    public LMHSkillUI_Set m_SkillSet;

    public LMHSkillUI_NewPopUp m_SkillEnchantPopUp;
    public UnityEngine.GameObject m_BlackBG_PopUp;

    public eSkillBookMode CurrentState { get { return m_currentState; } }

    private List<LMHGameData_Skill.cSkillGroup> m_activeList;
    private List<LMHGameData_Skill.cSkillGroup> m_passiveList;

    /// <summary>
    /// Kept in step with the selected group: setData_ActiveSkill and setData_PassiveSkill copy the
    /// group's current skill_id here, and enchantSkill looks the group up by this id.
    /// </summary>
    private uint m_selected_skillId;
    /// <summary>
    /// 0 means no group is selected; clickSkillMolecule resets it to 0 when the selected row is
    /// clicked again.
    /// </summary>
    private uint m_selected_skillGroupId;
    /// <summary>
    /// Row index parsed from the clicked row's name; -1 means none, and changeDepth_SkillMol then
    /// does nothing.
    /// </summary>
    private int m_selected_skillMolIndex = -1;
    /// <summary>
    /// Which skill set is shown; slot reads and writes all pass this index.
    /// </summary>
    private int m_selected_SetIndex;
    private int m_selected_SetCellIndex;


    /// <summary>
    /// Set by the popup callbacks and kept between popups; it is sent with LearnSkill and picks the
    /// not-enough-money message.
    /// </summary>
    private ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType m_currencyType = ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_CRYSTAL;
    public ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType CurrencyType { get { return m_currencyType; } }

    #region SystemLMHUI
    /// <summary>
    /// Builds the screen first and only then calls OnCompleteBattleChangeGameMode, so the rows and
    /// the skill set already exist when that runs.
    /// </summary>
    public override void StartLMHGameUI()
    {
        PASoundManager.Instance.StartDucking();
        initialize();

        LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();
    }
    /// <summary>
    /// Destroys the cloned rows, so the next start clones them again.
    /// </summary>
    public override void StopLMHGameUI()
    {
        PASoundManager.Instance.FinishDucking();
        clear();
    }
    /// <summary>
    /// The template m_skillMolecule is never added to m_skillMolList, so it survives while every
    /// clone is destroyed.
    /// </summary>
    private void clear()
    {
        if (m_skillMolList != null)
        {
            for (int i = 0; i < m_skillMolList.Count; i++)
            {
                UnityEngine.Object.DestroyImmediate(m_skillMolList[i].gameObject);
            }
            m_skillMolList.Clear();
        }
        if (m_passiveList != null)
        {
            m_passiveList.Clear();
        }
        if (m_activeList != null)
        {
            m_activeList.Clear();
        }
    }
    #endregion

    /// <summary>
    /// m_selected_SetCellIndex is not reset here; clickSetCell writes it before reading it.
    /// initDatas must run before changeSkillBookMode, because filling the rows reads m_skillMolList
    /// and the two skill lists.
    /// </summary>
    private void initialize()
    {
        m_selected_skillMolIndex = -1;
        m_selected_skillId = 0;
        m_selected_skillGroupId = 0;
        m_selected_SetIndex = 0;

        initDatas();
        setDatas();
        setSkillSets(m_selected_SetIndex);

        changeSkillBookMode(eSkillBookMode.Submit_Active_Ready);
    }

    /// <summary>
    /// Re-reads the groups and labels and reapplies the current mode, so the rows show the new
    /// levels while the selected group stays selected; the skill set cells are not reloaded.
    /// </summary>
    private void refreshAfterEnchant()
    {
        initDatas();
        setDatas();
        changeSkillBookMode(m_currentState);
    }

    /// <summary>
    /// An open popup takes the back press first; otherwise the back button's own OnClick runs. Both
    /// branches return true.
    /// </summary>
    public override bool OnBackButtonPressed()
    {
        if (isOpenedPopUp())
        {
            closePopUp();
            return true;
        }
        m_LMUIButtonScale_BackButton.OnClick();
        return true;
    }
    /// <summary>
    /// Exact names go through string.Compare, and the numbered buttons are matched by prefix and
    /// then parsed. The prefixes cannot clash: "ButtonSkillSubmit" and "ButtonSkillSetNum_" do not
    /// start with "ButtonSkill_".
    /// </summary>
    private void OnButtonClick(UnityEngine.GameObject sender)
    {
        if (string.Compare(sender.name, "ButtonSubmitBack") == 0)
        {
            // From any ready mode, back saves the slot edits and leaves for Battle_Normal; in
            // Submit_Active it only cancels the slot pick.
            switch (m_currentState)
            {
                case eSkillBookMode.Submit_Active_Ready:
                case eSkillBookMode.Submit_Passive_Ready:
                case eSkillBookMode.Enchant_Active_Ready:
                case eSkillBookMode.Enchant_Passive_Ready:
                    PAGameDataManager.instance.GetCurrentAccount().SaveChangedSkillSlot();
                    LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Battle_Normal);
                    break;
                case eSkillBookMode.Submit_Active:
                    changeSkillBookMode(eSkillBookMode.Submit_Active_Ready);
                    break;
            }
        }
        else if (string.Compare(sender.name, "ButtonTabEnchant") == 0)
        {
            // This name moves an Enchant mode to the Submit mode on the same active or passive
            // side; other states ignore it.
            switch (m_currentState)
            {
                case eSkillBookMode.Enchant_Active_Ready:
                    changeSkillBookMode(eSkillBookMode.Submit_Active_Ready);
                    break;
                case eSkillBookMode.Enchant_Passive_Ready:
                    changeSkillBookMode(eSkillBookMode.Submit_Passive_Ready);
                    break;
            }
        }
        else if (string.Compare(sender.name, "ButtonTabSubmit") == 0)
        {
            // This name moves a Submit ready mode to the Enchant mode on the same side;
            // Submit_Active ignores it.
            switch (m_currentState)
            {
                case eSkillBookMode.Submit_Active_Ready:
                    changeSkillBookMode(eSkillBookMode.Enchant_Active_Ready);
                    break;
                case eSkillBookMode.Submit_Passive_Ready:
                    changeSkillBookMode(eSkillBookMode.Enchant_Passive_Ready);
                    break;
            }
        }
        else if (string.Compare(sender.name, "ButtonTabPassive") == 0)
        {
            // This name switches a passive mode to active and keeps Submit or Enchant.
            switch (m_currentState)
            {
                case eSkillBookMode.Submit_Passive_Ready:
                    changeSkillBookMode(eSkillBookMode.Submit_Active_Ready);
                    break;
                case eSkillBookMode.Enchant_Passive_Ready:
                    changeSkillBookMode(eSkillBookMode.Enchant_Active_Ready);
                    break;
            }
        }
        else if (string.Compare(sender.name, "ButtonTabActive") == 0)
        {
            // This name switches an active mode to passive and keeps Submit or Enchant.
            switch (m_currentState)
            {
                case eSkillBookMode.Submit_Active_Ready:
                    changeSkillBookMode(eSkillBookMode.Submit_Passive_Ready);
                    break;
                case eSkillBookMode.Enchant_Active_Ready:
                    changeSkillBookMode(eSkillBookMode.Enchant_Passive_Ready);
                    break;
            }
        }
        else if (sender.name.StartsWith("ButtonSkill_"))
        {
            clickSkillMolecule(sender);
        }
        else if (string.Compare(sender.name, "ButtonSkillSubmit") == 0)
        {
            clickSubmit(sender);
        }
        else if (sender.name.StartsWith("ButtonSkillSetNum_"))
        {
            // The suffix is parsed as an int, so "ButtonSkillSetNum_2" gives set 2; a suffix that
            // is not a number makes int.Parse throw.
            int buttonNum = int.Parse(sender.name.Substring("ButtonSkillSetNum_".Length));
            if (buttonNum >= 0)
            {
                changeSkillSet(buttonNum);
            }
        }
        else if (sender.name.StartsWith("ButtonSetCell_"))
        {
            // "ButtonSetCell_1" gives slot 1, the same index ChangeSkillSlot takes.
            int idx = int.Parse(sender.name.Substring("ButtonSetCell_".Length));
            if (idx >= 0)
            {
                clickSetCell(idx);
            }
        }
        else if (string.Compare(sender.name, "ButtonSetCellRemover") == 0)
        {
            clickSetCellRemover(sender);
        }
        else if (string.Compare(sender.name, "ButtonEnchant") == 0) 
        {
            clickEnchant(sender);
        }
        else if (string.Compare(sender.name, "EnchantMoleculeBack") == 0) // 스킬몰레큘
        {
            // The row's own back button opens the learn popup only in Enchant modes.
            if (m_currentState == eSkillBookMode.Submit_Active_Ready || m_currentState == eSkillBookMode.Submit_Active || m_currentState == eSkillBookMode.Submit_Passive_Ready)
                return;
            clickEnchant(sender);
        }
        else if (string.Compare(sender.name, "EnchantPopupButton") == 0)
        {
            // The request goes out and the popup closes at once; the result comes later through
            // onSkillEnchantCompleted.
            enchantSkill();
            closePopUp();
        }
        else if (string.Compare(sender.name, "EnchantPopupBackButton") == 0)
        {
            closePopUp();
        }
    }

    #region Submit
    private void clickSubmit(UnityEngine.GameObject go)
    {
        // Enters Submit_Active whether or not a row is selected; with no row selected,
        // changeDepth_SkillMol raises nothing.
        changeSkillBookMode(eSkillBookMode.Submit_Active);
    }
    #endregion
    #region Enchant
    private void clickEnchant(UnityEngine.GameObject go)
    {
        // The sender must be a direct child of a row; if its parent has no row component, or the
        // account has no group for the row's skill id, nothing opens.
        LMHSkillUI_Molecule skillMolecule = go.transform.parent.GetComponent<LMHSkillUI_Molecule>();
        if (skillMolecule == null)
            return;

        LMHGameData_Skill.cSkillGroup skillGroup = PAGameDataManager.instance.GetCurrentAccount().GetSkillGroupBySkillId(skillMolecule.m_SkillCell.SkillID);
        if (skillGroup == null)
            return;

        // The popup's confirm learns this row's skill, whichever row is selected.
        m_selected_skillId = skillMolecule.m_SkillCell.SkillID;
        openPopUp(skillGroup);
    }
    #endregion

    private void changeSkillBookMode(eSkillBookMode mode)
    {
        // The mode is stored before the UI is changed, so OnButtonClick and clickSetCell see the
        // new mode from the next click on.
        m_currentState = mode;
        switch (m_currentState)
        {
            #region Submit_Ready
            case eSkillBookMode.Submit_Active_Ready:
                // active
                m_Button_TabSubmit.DisableButton();
                m_Button_TabEnchant.EnableButton();
                // passive
                m_Button_TabActive.DisableButton();
                m_Button_TabPassive.EnableButton();
                // Enchant modes hide the loadout panel, so they use a taller list: height 880
                // instead of 680, with the center moved down from -55 to -155 to keep the top edge
                // in place.
                m_Panel_SkillCellList.baseClipRegion = new UnityEngine.Vector4(0, -55, 730f, 680f);
                // setEquipped matches rows by the group id in each row's skill cell, so it runs
                // after the rows have been refilled.
                setData_ActiveSkill();
                setEquipped(m_selected_SetIndex);
                m_BlackBG_Submit.SetActive(false);
                // Lowers the selected row back under the dark background that Submit_Active raised
                // it above.
                changeDepth_SkillMol(false);
                m_SkillSet.ShowCellSelectingMark(false);

                setVisible_SkillSet(true);
                break;
            #endregion
            #region Submit
            case eSkillBookMode.Submit_Active:
                // active
                m_Button_TabSubmit.DisableButton();
                m_Button_TabEnchant.EnableButton();
                // passive
                m_Button_TabActive.DisableButton();
                m_Button_TabPassive.EnableButton();
                m_Panel_SkillCellList.baseClipRegion = new UnityEngine.Vector4(0, -55, 730f, 680f);
                // The rows are not refilled here. The dark background covers the list, and
                // changeDepth_SkillMol(true) lifts the selected row above it while the set cells
                // show where it can go.
                m_BlackBG_Submit.SetActive(true);
                changeDepth_SkillMol(true);
                m_SkillSet.ShowCellSelectingMark(true);

                setVisible_SkillSet(true);
                break;
            #endregion
            #region Submit_Passive_Ready
            case eSkillBookMode.Submit_Passive_Ready:
                // active
                m_Button_TabSubmit.DisableButton();
                m_Button_TabEnchant.EnableButton();
                // passive
                m_Button_TabActive.EnableButton();
                m_Button_TabPassive.DisableButton();
                m_Panel_SkillCellList.baseClipRegion = new UnityEngine.Vector4(0, -55, 730f, 680f);
                // Passive rows get no setEquipped pass and no ShowCellSelectingMark call here;
                // unlike the active fill, the passive fill also resets the scroll position.
                setData_PassiveSkill();
                m_BlackBG_Submit.SetActive(false);
                changeDepth_SkillMol(false);

                setVisible_SkillSet(true);
                break;
            #endregion
            #region Enchant_Active_Ready
            case eSkillBookMode.Enchant_Active_Ready:
                // active
                m_Button_TabSubmit.EnableButton();
                m_Button_TabEnchant.DisableButton();
                // passive
                m_Button_TabActive.DisableButton();
                m_Button_TabPassive.EnableButton();
                // Same fill as Submit_Active_Ready, but the skill set panel is hidden and the list
                // uses the taller clip region.
                m_Panel_SkillCellList.baseClipRegion = new UnityEngine.Vector4(0, -155, 730f, 880f);
                setData_ActiveSkill();
                setEquipped(m_selected_SetIndex);
                m_BlackBG_Submit.SetActive(false);
                changeDepth_SkillMol(false);

                setVisible_SkillSet(false);
                break;
            #endregion
            #region Enchant_Passive_Ready
            case eSkillBookMode.Enchant_Passive_Ready:
                // active
                m_Button_TabSubmit.EnableButton();
                m_Button_TabEnchant.DisableButton();
                // passive
                m_Button_TabActive.EnableButton();
                m_Button_TabPassive.DisableButton();
                m_Panel_SkillCellList.baseClipRegion = new UnityEngine.Vector4(0, -155, 730f, 880f);
                setData_PassiveSkill();
                m_BlackBG_Submit.SetActive(false);
                changeDepth_SkillMol(false);

                setVisible_SkillSet(false);
                break;
                #endregion
        }
    }

    /// <summary>
    /// With no groups the method returns at once and leaves the lists and rows as they were. Groups
    /// whose type is neither Active nor Passive go into neither list.
    /// </summary>
    private void initDatas()
    {
        List<LMHGameData_Skill.cSkillGroup> skillGroups = PAGameDataManager.instance.GetCurrentAccount().GetSkillGroups();

        if (skillGroups.Count <= 0)
            return;


        if (m_activeList != null)
            m_activeList.Clear();
        // Each call builds new lists, so groups from an earlier call are not kept.
        m_activeList = new List<LMHGameData_Skill.cSkillGroup>();

        if (m_passiveList != null)
            m_passiveList.Clear();
        m_passiveList = new List<LMHGameData_Skill.cSkillGroup>();

        // 액티브, 패시브 분류
        foreach (LMHGameData_Skill.cSkillGroup skillGroup in skillGroups)
        {
            if (skillGroup.m_SkillData.m_TYPE == eSkillType.Active)
            {
                m_activeList.Add(skillGroup);
            }
            else if (skillGroup.m_SkillData.m_TYPE == eSkillType.Passive)
            {
                // add
                m_passiveList.Add(skillGroup);
            }
        }

        Debug.Log("initDatas : m_activeList.Count = " + m_activeList.Count);
        Debug.Log("initDatas : m_passiveList.Count = " + m_passiveList.Count);


        // Rows are shared by both tabs, so there must be enough for the longer list: 7 active and
        // 4 passive groups need 7 rows.
        int maxCount = 0;
        if (m_activeList.Count >= m_passiveList.Count)
        {
            maxCount = m_activeList.Count;
        }
        else
        {
            maxCount = m_passiveList.Count;
        }
        #region Offset에 맞게 복제
        if (m_skillMolList == null)
            m_skillMolList = new List<LMHSkillUI_Molecule>();

        // Rows are only added, never removed; extra rows are hidden by the fill methods.
        if (m_skillMolList.Count < maxCount)
        {
            // The template is active while it is cloned so that the clones start active, and it is
            // hidden again afterwards.
            m_skillMolecule.gameObject.SetActive(true);
            for (int i = m_skillMolList.Count; i < maxCount; i++)
            {
                LMHSkillUI_Molecule obj = UnityEngine.Object.Instantiate(m_skillMolecule) as LMHSkillUI_Molecule;
                obj.transform.parent = m_skillMolecule.transform.parent;
                // Each clone is placed from the template, 140 units lower per index: row 3 sits at
                // the template's y minus 420.
                obj.transform.localPosition = new UnityEngine.Vector3(m_skillMolecule.transform.localPosition.x, m_skillMolecule.transform.localPosition.y - 140 * i, m_skillMolecule.transform.localPosition.z);
                obj.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
                // Index 7 gives "ButtonSkill_007", and clickSkillMolecule parses that back to 7,
                // so a row's name matches its list position.
                obj.name = string.Format("ButtonSkill_{0:D3}", i);
                m_skillMolList.Add(obj);
            }
            m_skillMolecule.gameObject.SetActive(false);
        }
        #endregion
        Debug.Log("m_skillMolList.Count = " + m_skillMolList.Count);
    }
    private void setDatas()
    {
        // Both labels come straight from the account, so calling this again after a learn shows
        // the new amounts.
        m_Label_CrystalCount.text = string.Format("{0}", PAGameDataManager.instance.GetCurrentAccount().AccountCrystal);
        m_Label_TrainingBookCount.text = string.Format("{0}", PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetTrainingBookCount());
    }

    /// <summary>
    /// Rows past the end of the active list are hidden. The row of the selected group is drawn as
    /// Selected and refreshes m_selected_skillId, so the id follows the group's current skill after
    /// a reload.
    /// </summary>
    private void setData_ActiveSkill()
    {
        for (int i = 0; i < m_skillMolList.Count; ++i)
        {
            if (i < m_activeList.Count)
            {
                m_skillMolList[i].gameObject.SetActive(true);

                if (m_activeList[i].m_uiGroupID == m_selected_skillGroupId)
                {
                    m_selected_skillId = m_activeList[i].m_arcaSkillInfo.skill_id;
                    m_skillMolList[i].Initialize(m_activeList[i], LMHSkillUI_Molecule.eMoleculeState.Selected);
                }
                else
                {
                    m_skillMolList[i].Initialize(m_activeList[i]);
                }
            }
            else
            {
                m_skillMolList[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Works like setData_ActiveSkill on the passive list, then scrolls the list back to its start.
    /// </summary>
    private void setData_PassiveSkill()
    {   
        for (int i = 0; i < m_skillMolList.Count; ++i)
        {
            if (i < m_passiveList.Count)
            {
                m_skillMolList[i].gameObject.SetActive(true);

                if (m_passiveList[i].m_uiGroupID == m_selected_skillGroupId)
                {
                    m_selected_skillId = m_passiveList[i].m_arcaSkillInfo.skill_id;
                    m_skillMolList[i].Initialize(m_passiveList[i], LMHSkillUI_Molecule.eMoleculeState.Selected);
                }
                else
                {
                    m_skillMolList[i].Initialize(m_passiveList[i]);
                }
            }
            else
            {
                m_skillMolList[i].gameObject.SetActive(false);
            }
        }
        
        resetPosition_ScrollView();
    }

    /// <summary>
    /// Works as a toggle. Clicking the selected group again clears all three selection fields; any
    /// other group takes over the selection after the old row's mark is cleared. Only
    /// Submit_Active_Ready and the Enchant modes change how the rows look; Submit_Passive_Ready
    /// only updates the fields.
    /// </summary>
    private void clickSkillMolecule(UnityEngine.GameObject go)
    {
        uint clickedGroupId = go.GetComponent<LMHSkillUI_Molecule>().m_SkillCell.SkillGroupID; // 클릭한 SkillGroupID
        // Both the skill id and the row index are set before the branch, and the deselect branch
        // zeroes them again.
        m_selected_skillId = go.GetComponent<LMHSkillUI_Molecule>().m_SkillCell.SkillID;
        m_selected_skillMolIndex = int.Parse(go.name.Substring("ButtonSkill_".Length));

        // 선택된 무언가가 있는 상태에서 눌렀을 경우
        if (m_selected_skillGroupId == clickedGroupId)
        {
            // Hidden rows stay in the list, so the loop stops at the first row whose group
            // matches.
            foreach (LMHSkillUI_Molecule iter in m_skillMolList)
            {
                if (iter.m_SkillCell.SkillGroupID == clickedGroupId)
                {
                    if (m_currentState == eSkillBookMode.Submit_Active_Ready)
                    {
                        iter.SetState_Submit_Normal();
                    }
                    else if (m_currentState == eSkillBookMode.Enchant_Active_Ready
                          || m_currentState == eSkillBookMode.Enchant_Passive_Ready)
                    {
                        iter.SetState_Enchant_Normal();
                    }
                    break;
                }
            }
            m_selected_skillGroupId = 0;
            m_selected_skillId = 0;
            m_selected_skillMolIndex = -1;
        }
        else
        {
            // 이전꺼 지워
            foreach (LMHSkillUI_Molecule iter in m_skillMolList)
            {
                if (iter.m_SkillCell.SkillGroupID == m_selected_skillGroupId)
                {
                    if (m_currentState == eSkillBookMode.Submit_Active_Ready)
                    {
                        iter.SetState_Submit_Normal();
                    }
                    else if (m_currentState == eSkillBookMode.Enchant_Active_Ready
                          || m_currentState == eSkillBookMode.Enchant_Passive_Ready)
                    {
                        iter.SetState_Enchant_Normal();
                    }
                    break;
                }
            }

            // cell선택
            foreach (LMHSkillUI_Molecule iter in m_skillMolList)
            {
                if (iter.m_SkillCell.SkillGroupID == clickedGroupId)
                {
                    if (m_currentState == eSkillBookMode.Submit_Active_Ready)
                    {
                        iter.SetState_Submit_Selected();
                    }
                    else if (m_currentState == eSkillBookMode.Enchant_Active_Ready
                          || m_currentState == eSkillBookMode.Enchant_Passive_Ready)
                    {
                        iter.SetState_Enchant_Selected();
                    }
                    break;
                }
            }
            // 눌렀으니 update
            m_selected_skillGroupId = clickedGroupId;
        }
    }

    private void changeDepth_SkillMol(bool bUp)
    {
        // Nothing happens when no row is selected or no rows exist; the stored index is the row
        // position from the last click.
        if (m_skillMolList == null || m_skillMolList.Count <= 0 || m_selected_skillMolIndex < 0)
        {
            return;
        }
        m_skillMolList[m_selected_skillMolIndex].ChangeDepth(bUp, this);
    }

    /// <summary>
    /// Reads slots 0 to 2 of the set; an empty slot is passed on as null.
    /// </summary>
    private void setSkillSets(int setIndex)
    {
        LMHGameData_Skill.cSkillGroup set1_1 = null, set2 = null, set3 = null;

        if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 0) != null)
        {
            set1_1 = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 0);
        }
        if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 1) != null)
        {
            set2 = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 1);
        }
        if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 2) != null)
        {
            set3 = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 2);
        }
        m_SkillSet.SetSkillSets(setIndex, set1_1, set2, set3);
    }

    /// <summary>
    /// Clears every row's equipped mark first, then marks the first row matching each slot's group.
    /// With slots holding groups 12, empty and 30, only the rows of groups 12 and 30 are marked.
    /// </summary>
    private void setEquipped(int setIndex)
    {
        LMHGameData_Skill.cSkillGroup set1_1 = null, set2 = null, set3 = null;

        if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 0) != null)
        {
            set1_1 = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 0);
        }
        if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 1) != null)
        {
            set2 = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 1);
        }
        if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 2) != null)
        {
            set3 = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 2);
        }
        // 전부 EquippedOff
        foreach(LMHSkillUI_Molecule skillMol in m_skillMolList)
        {
            skillMol.SetVisible_Equipped(false);
        }
        // EquippedOn
        if(set1_1 != null)
        {
            for (int i = 0; i < m_skillMolList.Count; ++i)
            {
                if (m_skillMolList[i].m_SkillCell.SkillGroupID == set1_1.m_uiGroupID)
                {
                    m_skillMolList[i].SetVisible_Equipped(true);
                    break;
                }
            }
        }
        if (set2 != null)
        {
            for (int i = 0; i < m_skillMolList.Count; ++i)
            {
                if (m_skillMolList[i].m_SkillCell.SkillGroupID == set2.m_uiGroupID)
                {
                    m_skillMolList[i].SetVisible_Equipped(true);
                    break;
                }
            }
        }
        if (set3 != null)
        {
            for (int i = 0; i < m_skillMolList.Count; ++i)
            {
                if (m_skillMolList[i].m_SkillCell.SkillGroupID == set3.m_uiGroupID)
                {
                    m_skillMolList[i].SetVisible_Equipped(true);
                    break;
                }
            }
        }
    }
    private void setVisible_SkillSet(bool bVisible)
    {
        // Hides or shows the parent of m_SkillSet, so the whole skill set panel goes with it.
        m_SkillSet.transform.parent.gameObject.SetActive(bVisible);
    }
    private void changeSkillSet(int idx)
    {
        // Choosing the set already shown does nothing. Slot edits stay on the account until the
        // back button saves them with SaveChangedSkillSlot.
        if (idx == m_selected_SetIndex)
            return;
        m_selected_SetIndex = idx;
        setSkillSets(m_selected_SetIndex);
        setEquipped(m_selected_SetIndex);
    }
    private void refreshSkillSet()
    {
        setSkillSets(m_selected_SetIndex);
        setEquipped(m_selected_SetIndex);
    }
    /// <summary>
    /// In Submit_Active_Ready a cell click only toggles that cell. In Submit_Active it puts the
    /// selected group into the cell. Other modes ignore it.
    /// </summary>
    private void clickSetCell(int idx)
    {
        if (m_currentState == eSkillBookMode.Submit_Active_Ready)
        {
            m_SkillSet.ToggleSetCellState(idx);
        }
        else if(m_currentState == eSkillBookMode.Submit_Active)
        {
            m_selected_SetCellIndex = idx;

            // A group may sit in only one slot of a set. If set 0 holds group 12 in slot 0 and
            // slot 2 is picked for group 12, slot 0 is set to 0 first and slot 2 then gets 12.
            for (int i = 0; i < 3; i++)
            {
                if (PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(m_selected_SetIndex, i) != null)
                {
                    // 이미 같은 스킬 그룹이 등록되어 있는 경우
                    uint checkOutSkill = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(m_selected_SetIndex, i).m_uiGroupID;
                    if (checkOutSkill == m_selected_skillGroupId)
                    {
                        // 0 is the value written to empty a slot, the same value the remover uses.
                        checkOutSkill = 0;
                        Debug.Log("## clickSetCell() 같은 스킬 제거 i : " + i);
                       
                        PAGameDataManager.instance.GetCurrentAccount().ChangeSkillSlot(m_selected_SetIndex, i, checkOutSkill);
                        break;
                    }
                }
            }

            PAGameDataManager.instance.GetCurrentAccount().ChangeSkillSlot(m_selected_SetIndex, m_selected_SetCellIndex, m_selected_skillGroupId);
            // Leaving Submit_Active lowers the raised row and hides the dark background;
            // refreshSkillSet then redraws the set cells with the new slot contents.
            changeSkillBookMode(eSkillBookMode.Submit_Active_Ready);
            refreshSkillSet();
        }
    }

    private void resetPosition_ScrollView() 
    {
        UIScrollView scrollView = m_Panel_SkillCellList.gameObject.GetComponent<UIScrollView>();
        // A panel without a UIScrollView is left as it is.
        if(scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

    private void clickSetCellRemover(UnityEngine.GameObject obj)
    { 
        // The remover is a child of a "ButtonSetCell_N" object, so the slot index comes from its
        // parent's name.
        int num = int.Parse(obj.transform.parent.name.Substring("ButtonSetCell_".Length));

        PAGameDataManager.instance.GetCurrentAccount().ChangeSkillSlot(m_selected_SetIndex, num, 0);
        // 1. 버튼 없애고,don't show toggle
        obj.transform.parent.GetComponent<LMHSkillUI_Cell>().Toggle_Remover();
        // 2. 데이터 날리기 SkillCell
        obj.transform.parent.GetComponent<LMHSkillUI_Cell>().ClearAfterRemove();
        // 3. 셋팅해 주기
        setSkillSets(m_selected_SetIndex);
        setEquipped(m_selected_SetIndex);
    }

	private bool isOpenedPopUp() 
	{
		// The dark background is switched together with the popup, so its active state tells
		// whether the popup is open.
		return m_BlackBG_PopUp.activeSelf;
	}

	private void openPopUp(LMHGameData_Skill.cSkillGroup skillGroup)
    {
        m_BlackBG_PopUp.SetActive(true);
        m_SkillEnchantPopUp.OpenPopUpWindow(this, skillGroup);
    }
    private void closePopUp()
    {
        m_BlackBG_PopUp.SetActive(false);
        m_SkillEnchantPopUp.ClosePopUpWindow();
    }

    // PopUp Callback.
    public void UseCurrency_Crystal()
    {
        // Popup callback; the choice lasts until the other currency is chosen.
        m_currencyType = ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_CRYSTAL;
    }

    /// <summary>
    /// Popup callback that makes later learn requests pay with the other currency.
    /// </summary>
    public void UseCurrency_Book()
    {
        m_currencyType = ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_SKILL_BOOK;
    }

	/// <summary>
	/// Finds the group whose current skill_id matches m_selected_skillId, set by clickEnchant or by
	/// the row fill. A learned skill sends its next_skill_id; an unlearned one sends its own id.
	/// For example, learned skill 1001 with next 1002 sends 1002. If no groups exist or none match,
	/// nothing is sent.
	/// </summary>
	private void enchantSkill()
	{
		Debug.Log ("Enchant()");
		List<LMHGameData_Skill.cSkillGroup> skillGroups = PAGameDataManager.instance.GetCurrentAccount().GetSkillGroups ();
		if (skillGroups.Count <= 0) {
			Debug.Log ("스킬 데이터 가져오기 실패.");
			return;
		}

		// skill_id로 SkillGroup의 index를 찾는다.
		int currentSkillGroupIndex = skillGroups.FindIndex (
			delegate(LMHGameData_Skill.cSkillGroup obj) {
				return obj.m_arcaSkillInfo.skill_id == m_selected_skillId;
			}
		);

		if (currentSkillGroupIndex < 0) {
			Debug.Log ("현재 학습하고자 할 SkillGroup을 찾지 못함.");
			return;
		}

		// skill group 하에 현재 내가 배워야되는 skill을 구한다. message로서 서버에 interaction하기 위해.
		uint nextLearnSkillID = 0;

		if (skillGroups [currentSkillGroupIndex].m_arcaSkillInfo.is_learned) {
			nextLearnSkillID = skillGroups [currentSkillGroupIndex].m_arcaSkillInfo.next_skill_id;
        } else {
			nextLearnSkillID = skillGroups [currentSkillGroupIndex].m_arcaSkillInfo.skill_id;
        }

		Debug.Log ("skillID ==> " + nextLearnSkillID.ToString ());

		// LearnSkill takes onSkillEnchantCompleted as its callback; this method does not wait for
		// it.
		PAGameDataManager.instance.GetCurrentAccount ().LearnSkill (nextLearnSkillID, m_currencyType, onSkillEnchantCompleted);
	}

	/// <summary>
	/// On success the account's item and crystal values are updated before refreshAfterEnchant, so
	/// the rebuilt rows and labels read the new values. On failure a text is chosen for the result
	/// code and logged to the message box.
	/// </summary>
	private void onSkillEnchantCompleted(ARCACLIENT_LEARN_SKILL_ACK_PACKET ackPacket)
	{
		Debug.Log ("onSkillEnchantCompleted, result=" + ackPacket.result.ToString ());
		if (ackPacket.result == ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_SUCCESS) {
			if (ackPacket.used_item != null) {
				Debug.Log ("used_item name_id=" + ackPacket.used_item.name_id + ",amount=" + ackPacket.used_item.amount);
				// Only a used item with this name_id is written to the inventory; any other used
				// item is only logged.
				if (ackPacket.used_item.name_id == 20000u) {
					PAGameDataManager.instance.GetCurrentAccount ().AccountInventory.ChangeSupplyItemData (ackPacket.used_item);
				}
			}
			// Crystals are set only when the ack says the field is present.
			if (ackPacket.crystalsSpecified) {
				Debug.Log ("crystal=" + ackPacket.crystals);
				PAGameDataManager.instance.GetCurrentAccount ().SetAccountCrystal (ackPacket.crystals);
			}

			refreshAfterEnchant ();

		}
		else {
			string message = string.Empty;
			switch (ackPacket.result) {
			case ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_ACCOUNT_GRADE:
				message = PADataManager.Instance.GetText (PADataManager.PADataType.CommonText, "ErrorCode_LimitLevel");
				break;
			case ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_ALREADY_LEARNED:
				message = PADataManager.Instance.GetText (PADataManager.PADataType.CommonText, "ErrorCode_EndOfSkill");
				break;
			case ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NEED_PREV_SKILL:
				message =
					PADataManager.Instance.GetText (PADataManager.PADataType.CommonText,
					                                "ErrorCode_NotSatisfiedCondition");
				break;
			// The guarded case must come before the plain LEARN_FAIL_NOT_ENOUGH_MONEY case: paying
			// with crystals gives the crystal text, and any other currency falls through to the
			// consumed item text.
			case ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_MONEY when m_currencyType == ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_CRYSTAL:
				message = PADataManager.Instance.GetText (PADataManager.PADataType.CommonText, "ErrorCode_LackCrystal");
				break;
			case ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_MONEY:
				message =
					PADataManager.Instance.GetText (PADataManager.PADataType.CommonText, "ErrorCode_LackConsumeItem");
				break;
			case ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL:
				message = PADataManager.Instance.GetText (PADataManager.PADataType.CommonText, "ErrorCode_LearnSkillFailed");
				break;
			}

			// The numeric code is always appended: text "X" with result 4 becomes "X (4)", and a
			// code no case handles gives just " (4)".
			message = string.Format ("{0} ({1})", message, (int)ackPacket.result);

			PAGlobalUI.Instance.m_Messagebox.AddLogMessage (message);
		}
	}
}
