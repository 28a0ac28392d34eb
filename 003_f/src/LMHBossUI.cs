/*
 * Filters the boss stage list from a server reply down to its enabled stages and hands that list
 * to m_BossUIList. Menu switching and stage selection are passed straight through to m_BossUIList.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHBossUI : MonoBehaviour
{
    public LMHBossUI_List m_BossUIList;

    /// <summary>
    /// Cleared in place rather than replaced on each reply, so m_BossUIList.Initialize receives the
    /// same list object every time.
    /// </summary>
    List<dranotra.BossStageInfo> m_bossStageInfoList = new List<dranotra.BossStageInfo>();

    void initialize()
    {
    
    }

    public void InitializeBossStageList(dranotra.ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET ackPacket, LMHGameUI_BossModeReady.eBossCategory bossCategory)
    {
        initialize();

        if (m_bossStageInfoList.Count > 0)
            m_bossStageInfoList.Clear();

        if (ackPacket.boss_stage_list.Count > 0)
        {
            // Walks the reply from last to first, so enabled stages end up in reverse order; for
            // example, enabled stages A, B, C are stored as C, B, A.
            for (int i = ackPacket.boss_stage_list.Count - 1; i >= 0; i--)
            {
                if (ackPacket.boss_stage_list[i].is_enable == true)
                    m_bossStageInfoList.Add(ackPacket.boss_stage_list[i]);
            }
        }

        setBossStageInfoList_new(bossCategory);
    }

    public void ShowMenu_BossList()
    {
        m_BossUIList.ShowMenu_BossList();
    }

    public void ShowMenu_BossSelected()
    {
        m_BossUIList.ShowMenu_BossSelected();
    }

    void setBossStageInfoList_new(LMHGameUI_BossModeReady.eBossCategory bossCategory)
    {
        // Only None_Polynus passes the list on; any other category still refills
        // m_bossStageInfoList but leaves m_BossUIList as it was.
        switch (bossCategory)
        {
            case LMHGameUI_BossModeReady.eBossCategory.None_Polynus:
                {
                    m_BossUIList.Initialize(m_bossStageInfoList);
                } break;
        }
    }

    void resetPosition_ScrollView()
    {
        // Looks only on this object; if it has no UIScrollView, nothing is reset.
        UIScrollView scrollView = this.gameObject.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

    public uint SetSelectedBossStageInfo(GameObject sender)
    {
        // Forwards the tapped object and returns the uint result unchanged.
        return m_BossUIList.SetSelectedBossStageInfo(sender);
    }
}
