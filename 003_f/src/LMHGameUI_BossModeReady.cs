using UnityEngine;
using System;

/// <summary>
/// Boss-ready screen: asks the server for the boss stage list, lets the player pick a stage, the
/// weapon (inventory popup) and the skill set, then enters the stage and switches to Battle_Boss.
/// </summary>
public class LMHGameUI_BossModeReady : LMHGameUI
{
    /// <summary>
    /// BossList shows the stage rows, BossSelected only the chosen stage, PopUp the weapon
    /// inventory over either of them.
    /// </summary>
    public enum eBossReadyMenuMode
    {
        MenuMode_BossList = 0,
        MenuMode_BossSelected,
        MenuMode_PopUp,
    }

    public enum eBossCategory
    {
        None_Polynus = 0,
    }

    public LMUIButtonScale m_LMUIButtonScale_BackButton;

    public LMHBossUI m_BossUI;
    public LMHSkillUI_Set m_SkillSet;
    public LMHInvenUI_Cell m_ItemCell;

    /// <summary>
    /// Upper bound of the guest attempt count; the scene sets it.
    /// </summary>
    public int m_nMaxGhostChance;

    private eBossReadyMenuMode m_curMenuMode = eBossReadyMenuMode.MenuMode_BossList;
    private eBossReadyMenuMode m_prevMenuMode = eBossReadyMenuMode.MenuMode_BossList;

    // user setting
    private ulong m_ulEquipedWeaponId = 0;
    private int m_nSkillSetIdx = 0;

    private ulong m_ulSelectedItemId = 0;
    private uint m_uiSelectedBossStageId = 0;
    private int m_nGhostChanceCount = 0;
    private bool m_bReplay = false;

    public ulong EquipedWeaponId { get { return m_ulEquipedWeaponId; } }
    public int GhostChanceCount { get { return m_nGhostChanceCount; } }
    public int MaxGhostChance { get { return m_nMaxGhostChance; } }
    public eBossReadyMenuMode CurrentBossReadyMode { get { return m_curMenuMode; } }

    #region LMHGameUI override
    /// <summary>
    /// The mode change is reported complete only when the stage list has arrived.
    /// </summary>
    public override void StartLMHGameUI()
    {
        PASoundManager.Instance.StartDucking();

        m_curMenuMode = eBossReadyMenuMode.MenuMode_BossList;
        m_prevMenuMode = eBossReadyMenuMode.MenuMode_BossList;

        setSkillSets(m_nSkillSetIdx);
        SetItemDetailInfo(m_ulEquipedWeaponId);

        LMHSubSceneGameUI.Instance.OpenCharacterStatus();

        PANetwork.Instance.GetBossStageNetwork().DoRequestBossStageList(onBossStageListComplete);
    }

    public override void StopLMHGameUI()
    {
        PASoundManager.Instance.FinishDucking();

        if (m_curMenuMode == eBossReadyMenuMode.MenuMode_PopUp)
            LMHSubSceneGameUI.Instance.CloseInventory();

        LMHSubSceneGameUI.Instance.CloseCharacterStatus();
    }

    /// <summary>
    /// The back key goes through the on-screen back button, which steps back one menu level.
    /// </summary>
    public override bool OnBackButtonPressed()
    {
        m_LMUIButtonScale_BackButton.OnClick();
        return true;
    }
    #endregion

    #region caller interface
    public void ChangeEquipedWeapon(ulong ulItemId)
    {
        m_ulEquipedWeaponId = ulItemId;
    }

    /// <summary>
    /// Shows an item and the boss-mode player's stats with it; in the popup this is the weapon
    /// that Button_Equip equips.
    /// </summary>
    public void SetItemDetailInfo(ulong itemId)
    {
        m_ulSelectedItemId = itemId;

        dranotra.ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(itemId);
        if (null == itemInfo)
            return;

        m_ItemCell.Initialize(0, itemInfo);
        LMHSubSceneGameUI.Instance.m_CharacterStatus.ShowCharacterStatInfo(itemInfo);
    }

    public void OnChangeCurrentPlayer()
    {
        SetItemDetailInfo(m_ulSelectedItemId);
    }

    public void OnLoadUserSettingComplete(dranotra.UserSetting userSetting)
    {
        m_ulEquipedWeaponId = userSetting.equip_weapon;
        m_nSkillSetIdx = (int)userSetting.last_skill_set_index;
    }

    /// <summary>
    /// The result window switches back to this screen right after; the stage played last is then
    /// shown selected again instead of the list.
    /// </summary>
    public void DoReplayBoss()
    {
        m_bReplay = true;
    }
    #endregion

    #region ClickFunctions
    private void OnButtonClick(GameObject sender)
    {
        if (string.Compare(sender.name, "BackButton") == 0)
        {
            switch (m_curMenuMode)
            {
                case eBossReadyMenuMode.MenuMode_PopUp:
                    closePopUp();
                    break;
                case eBossReadyMenuMode.MenuMode_BossSelected:
                    changeMenuMode(eBossReadyMenuMode.MenuMode_BossList);
                    break;
                default:
                    LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Battle_Normal);
                    break;
            }
        }
        else if (null != sender.GetComponent<LMHBossUI_Cell>())
        {
            selectBossStage(sender);
        }
        else if (string.Compare(sender.name, "Button_Start") == 0)
        {
            if (m_curMenuMode == eBossReadyMenuMode.MenuMode_BossSelected)
                enterBossStage();
        }
        else if (string.Compare(sender.name, "Button_Weapon") == 0)
        {
            if (m_curMenuMode != eBossReadyMenuMode.MenuMode_PopUp)
                changeMenuMode(eBossReadyMenuMode.MenuMode_PopUp);
        }
        else if (string.Compare(sender.name, "Button_Equip") == 0)
        {
            if (m_curMenuMode == eBossReadyMenuMode.MenuMode_PopUp)
            {
                ChangeEquipedWeapon(m_ulSelectedItemId);
                closePopUp();
            }
        }
        else if (sender.name.StartsWith("SetButton_"))
        {
            changeSkillSet(Int32.Parse(sender.name.Substring("SetButton_".Length)));
        }
        else if (sender.name.StartsWith("SkillSlot_"))
        {
            m_SkillSet.ShowInfoBalloon(Int32.Parse(sender.name.Substring("SkillSlot_".Length)));
        }
    }
    #endregion

    #region Menu
    private void changeMenuMode(eBossReadyMenuMode mode)
    {
        if (mode == eBossReadyMenuMode.MenuMode_PopUp)
            m_prevMenuMode = m_curMenuMode;

        m_curMenuMode = mode;

        switch (mode)
        {
            case eBossReadyMenuMode.MenuMode_BossList:
                m_BossUI.ShowMenu_BossList();
                break;
            case eBossReadyMenuMode.MenuMode_BossSelected:
                m_BossUI.ShowMenu_BossSelected();
                break;
            case eBossReadyMenuMode.MenuMode_PopUp:
                LMHSubSceneGameUI.Instance.OpenInventory();
                break;
        }
    }

    /// <summary>
    /// Leaving the popup without equipping shows the equipped weapon again.
    /// </summary>
    private void closePopUp()
    {
        LMHSubSceneGameUI.Instance.CloseInventory();
        SetItemDetailInfo(m_ulEquipedWeaponId);
        changeMenuMode(m_prevMenuMode);
    }

    private void setSkillSets(int setIndex)
    {
        m_SkillSet.SetSkillSets(setIndex,
            PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 0),
            PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 1),
            PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(setIndex, 2));
    }

    private void changeSkillSet(int idx)
    {
        m_nSkillSetIdx = idx;
        setSkillSets(m_nSkillSetIdx);
    }

    /// <summary>
    /// An empty slot of the current skill set gives skill id 0.
    /// </summary>
    private uint getSkillId(int nSlot)
    {
        LMHGameData_Skill.cSkillGroup skillGroup = PAGameDataManager.instance.GetCurrentAccount().GetSkillSlot(m_nSkillSetIdx, nSlot);
        if (null == skillGroup)
            return 0;

        return skillGroup.m_arcaSkillInfo.skill_id;
    }
    #endregion

    #region Boss stage network
    private void onBossStageListComplete(dranotra.ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET ackPacket)
    {
        if (ackPacket.ghost_enter_chancesSpecified)
            m_nGhostChanceCount = (int)ackPacket.ghost_enter_chances;

        m_BossUI.InitializeBossStageList(ackPacket, eBossCategory.None_Polynus);

        // A replay selects the stage played last again, if the new list still holds it.
        dranotra.BossStageInfo replayStageInfo = null;
        if (m_bReplay)
            replayStageInfo = m_BossUI.m_BossUIList.StageInfoList.Find(obj => obj.boss_stage_id == m_uiSelectedBossStageId);
        m_bReplay = false;

        if (null != replayStageInfo)
        {
            m_BossUI.m_BossUIList.m_GO_SelectedBossUICell.Initialize(replayStageInfo);
            changeMenuMode(eBossReadyMenuMode.MenuMode_BossSelected);
        }
        else
        {
            changeMenuMode(eBossReadyMenuMode.MenuMode_BossList);
        }

        LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();
    }

    private void selectBossStage(GameObject sender)
    {
        // 0 means the row holds no selectable stage.
        uint uiBossStageId = m_BossUI.SetSelectedBossStageInfo(sender);
        if (0 == uiBossStageId)
            return;

        m_uiSelectedBossStageId = uiBossStageId;
        changeMenuMode(eBossReadyMenuMode.MenuMode_BossSelected);
    }

    /// <summary>
    /// Guests use the ghost form, and only while their attempt count is in range, as the list
    /// shows it; everyone else enters with the selected character.
    /// </summary>
    private void enterBossStage()
    {
        if (PAGameDataManager.instance.GetCurrentAccount().IsGhostUser())
        {
            if (m_nGhostChanceCount > 0 && m_nGhostChanceCount <= m_nMaxGhostChance)
            {
                PANetwork.Instance.GetBossStageNetwork().DoRequestGhostEnterBossStage(m_uiSelectedBossStageId, m_ulEquipedWeaponId,
                    getSkillId(0), getSkillId(1), getSkillId(2), onGhostEnterBossStageComplete);
            }
            else
            {
                PAGlobalUI.Instance.m_Messagebox.AddLogMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, f.PartitionEditor.OpenAspect(24667)));
            }
        }
        else
        {
            PANetwork.Instance.GetBossStageNetwork().DoRequestEnterBossStage(PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter_ArcaID(),
                m_uiSelectedBossStageId, m_ulEquipedWeaponId, getSkillId(0), getSkillId(1), getSkillId(2), onEnterBossStageComplete);
        }
    }

    /// <summary>
    /// Hunting info and tam are applied before the result is checked; a refused enter shows the
    /// result code and stays on this screen.
    /// </summary>
    private void onEnterBossStageComplete(dranotra.ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET ackPacket)
    {
        if (ackPacket.server_timeSpecified && ackPacket.tamSpecified)
        {
            LMHBattle.Instance.ResetHuntingInfoAndTam(ackPacket.server_time, ackPacket.hunting_info_list, ackPacket.tam);
        }

        if (dranotra.ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_SUCCESS != ackPacket.result)
        {
            PAGlobalUI.Instance.m_Messagebox.AddLogMessage(ackPacket.result.ToString());
            return;
        }

        saveBossReadyUserSetting();
    }

    private void onGhostEnterBossStageComplete(dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET ackPacket)
    {
        if (ackPacket.remain_chancesSpecified)
            m_nGhostChanceCount = (int)ackPacket.remain_chances;

        if (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_SUCCESS != ackPacket.result)
        {
            PAGlobalUI.Instance.m_Messagebox.AddLogMessage(ackPacket.result.ToString());
            return;
        }

        saveBossReadyUserSetting();
    }

    /// <summary>
    /// The entered stage becomes the latest boss stage, which also picks the normal battle's map.
    /// </summary>
    private void saveBossReadyUserSetting()
    {
        LMHBattle.Instance.m_BattleUI_Boss.ChangeLatestBossStageUserSetting(m_uiSelectedBossStageId);

        PANetwork.Instance.GetUserSettingNetwork().DoRequestSaveUserSetting_BossReady((uint)m_nSkillSetIdx, m_ulEquipedWeaponId, m_uiSelectedBossStageId, onSaveUserSettingComplete);
    }

    /// <summary>
    /// The boss battle reads the equipped weapon and the player's first three skills when it
    /// starts, so both are set before the mode change.
    /// </summary>
    private void onSaveUserSettingComplete()
    {
        PAGameDataManager.instance.GetCurrentAccount().AccountInventory.SetCurrentEquippedWeapon(m_ulEquipedWeaponId);

        LMHCharacter player = LMHBattle.Instance.GetBossModePlayer();
        for (int i = 0; i < 3; i++)
        {
            player.ChangeSkill(i, getSkillId(i));
        }

        LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Battle_Boss);
    }
    #endregion
}
