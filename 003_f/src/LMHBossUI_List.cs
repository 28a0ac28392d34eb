/*
 * Feeds a list of boss stages to a recycling wrap list, hands each recycled row its stage by
 * index, and every frame recolours each visible row plus the separate selected-stage row by
 * whether the player can enter. Guests are judged by their remaining chance count; other players
 * by comparing a stage's required_mana_point, which a running event may have lowered, with the
 * character's displayed mana. Initialize must run before Update does anything.
 */
using System.Collections.Generic;
using UnityEngine;
using Aspect = f;

public class LMHBossUI_List : LMUIWrapList
{
    public LMHBossUI_Cell m_GO_SelectedBossUICell;     //화면에 표시되는 LMBossDescriptionUI셀
    
    private List<dranotra.BossStageInfo> m_stageInfoList = new List<dranotra.BossStageInfo>();

    public List<dranotra.BossStageInfo> StageInfoList
    {
        get { return m_stageInfoList; }
    }

    #region UIWrapList management

    /// <summary>
    /// 활성화 시킬 Cell 목록을 받아와 UIWrapList를 초기화를 수행함
    /// </summary>
    public void Initialize(List<dranotra.BossStageInfo> stageInfoList)
    {
        // The list is kept by reference, so cells that overwrite required_mana_point during an
        // event change these same objects.
        m_stageInfoList = stageInfoList;
        // Five stages give a minimum index of -4; an empty list gives 1.
        m_minIndex = ((stageInfoList.Count - 1) * -1);
        m_MoleculeHeight = 140;
        m_OriginalStartYPos = 0.0f;
        m_topMolRealIndex = 0;

        initialize();
        Debug.Log(Aspect.PartitionEditor.OpenAspect(25002)+stageInfoList.Count);
        // Set last so Update skips the list until initialize has finished.
        m_bInitialized = true;
    }

    private void Update()
    {
        if(!m_bInitialized)
        { return; }
        if(m_childMolecules == null)
            return;
        updateContent();

        updateBossList();
    }
    /// <summary>
    /// Molecule의 값을 변경시킬 때 사용
    /// </summary> 
    protected override void updateItem(LMUIWrapList_Molecule mol, int index, int realIdx)
    {
        // A null list, an out-of-range index or a null stage leaves the row showing whatever it
        // held before.
        if ((null == m_stageInfoList) || (0 > realIdx) || (realIdx >= m_stageInfoList.Count))
            return;

        if (null != m_stageInfoList[realIdx])
        {
            mol.Initialize(this, realIdx);
        }
    }

    private void updateBossList()
    {
        // Every child molecule must be an LMHBossUI_Cell, since foreach casts each one.
        foreach (LMHBossUI_Cell boss in m_childMolecules)
        {
            if (boss.gameObject.activeSelf == true)
            {
                if(PAGameDataManager.instance.GetCurrentAccount().IsGhostUser() == true)
                {
                    // A guest can enter only while the count is from 1 up to MaxGhostChance; 0, or
                    // a count above the maximum, shows the shortage message.
                    if(LMHSubSceneGameUI.Instance.m_BossModeReady.GhostChanceCount > 0
                    && LMHSubSceneGameUI.Instance.m_BossModeReady.GhostChanceCount <= LMHSubSceneGameUI.Instance.m_BossModeReady.MaxGhostChance)
                        boss.SetEnable(boss.BossStageInfo.is_enable, true);
                    else
                        boss.SetEnable(boss.BossStageInfo.is_enable, false);
                }
                else
                {
                    ulong bossReqMana = boss.BossStageInfo.required_mana_point;
                    uint currentPlayerMana = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().DisplayManaPoint;
                    // The raw stored values are compared with no scaling, so a required 250000
                    // against a displayed 200000 marks the stage as unaffordable.
                    if (bossReqMana > currentPlayerMana)
                        boss.SetEnable(boss.BossStageInfo.is_enable, false);
                    else
                        boss.SetEnable(boss.BossStageInfo.is_enable, true);
                }
            }
        }

        // The selected row must hold a stage whenever it is active, because its BossStageInfo is
        // read here.
        if (m_GO_SelectedBossUICell.gameObject.activeSelf == true)
        {
            if (PAGameDataManager.instance.GetCurrentAccount().IsGhostUser() == true)
            {
                if (LMHSubSceneGameUI.Instance.m_BossModeReady.GhostChanceCount > 0
                && LMHSubSceneGameUI.Instance.m_BossModeReady.GhostChanceCount <= LMHSubSceneGameUI.Instance.m_BossModeReady.MaxGhostChance)
                    m_GO_SelectedBossUICell.SetEnable(m_GO_SelectedBossUICell.BossStageInfo.is_enable, true);
                else
                    m_GO_SelectedBossUICell.SetEnable(m_GO_SelectedBossUICell.BossStageInfo.is_enable, false);
            }
            else
            {
                ulong bossReqMana = m_GO_SelectedBossUICell.BossStageInfo.required_mana_point;
                uint currentPlayerMana = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().DisplayManaPoint;
                if (bossReqMana > currentPlayerMana)
                    m_GO_SelectedBossUICell.SetEnable(m_GO_SelectedBossUICell.BossStageInfo.is_enable, false);
                else
                    m_GO_SelectedBossUICell.SetEnable(m_GO_SelectedBossUICell.BossStageInfo.is_enable, true);
            }
        }
    }


    /// <summary>
    /// 선택된 보스몹의 셀이 아닌 나머지 셀들을 화면에서 비활성화 시킴
    /// </summary>
    public void ShowMenu_BossList()
    {
        Debug.Log(Aspect.PartitionEditor.OpenAspect(25109));
        m_GO_SelectedBossUICell.gameObject.SetActive(false);

        for (int i = 0; i < m_childMolecules.Count; i++)
        {
            LMHBossUI_Cell molecule = m_childMolecules[i] as LMHBossUI_Cell;

            if (null != molecule)
            {
                // Rows cleared of their stage stay hidden.
                if (null != molecule.BossStageInfo)
                {
                    m_childMolecules[i].gameObject.SetActive(true);
                }
            }
        }
    }

    public void ShowMenu_BossSelected()
    {
        Debug.Log(Aspect.PartitionEditor.OpenAspect(25176));
        m_GO_SelectedBossUICell.gameObject.SetActive(true);

        // 보스몹 리스트를 숨긴다
        for (int i = 0; i < m_childMolecules.Count; i++)
        {
            m_childMolecules[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 선택 버튼을 눌렀을 때, 몬스터 리스트에 있는 몬스터를 선택한다
    /// </summary>
    /// <param name="sender">PackCell_MonsterIcon_Button 오브젝트</param>
    public uint SetSelectedBossStageInfo(GameObject sender)
    {
        if (null == sender)
        {
            // 0 is returned whenever nothing was selected.
            return 0;
        }
        LMHBossUI_Cell cell = sender.GetComponent<LMHBossUI_Cell>();

        if (null != cell)
        {
            // Selectable follows only is_enable from the last SetEnable, so a stage the player
            // cannot afford can still be chosen.
            if (cell.Selectable)
            {
                // The selected row shares the same BossStageInfo object and, for non-guest
                // accounts, subscribes to events itself.
                m_GO_SelectedBossUICell.Initialize(cell.BossStageInfo);
                return cell.BossStageInfo.boss_stage_id;
            }
        }
        return 0;
    }

    #endregion
}
