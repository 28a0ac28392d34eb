/*
 * Builds a vertical list of achievement cells by cloning one template cell and fills the clones
 * from the list passed to Initialize. ShowUI and HideUI then show or hide all of them as a group.
 * Clones stay in m_AchievementCells and are reused by later Initialize calls.
 */
using UnityEngine;
using dranotra;
using System.Collections.Generic;

public class LMHBattleUI_Achievement : MonoBehaviour
{
    public LMHQuestUI_Cell m_AchievementCell;
    [HideInInspector]
    public List<LMHQuestUI_Cell> m_AchievementCells = new List<LMHQuestUI_Cell>();
    private List<Achievement> m_achievementList;

    void Awake()
    {
        m_achievementList = new List<Achievement>();
    }

    public void Initialize(List<Achievement> achievementList)
    {
        if (m_achievementList != null)
        {
            m_achievementList.Clear();
        }
        m_achievementList = achievementList;
        // The template is switched on while cloning so each clone starts active, and it is
        // switched off again once cloning ends.
        m_AchievementCell.gameObject.SetActive(true);
        LMHQuestUI_Cell cell = null;
        // Only the missing cells are cloned, starting from the current count, so a longer list
        // keeps the existing cells.
        if (m_AchievementCells.Count < achievementList.Count)
        {
            for (int i = m_AchievementCells.Count; i < m_achievementList.Count; ++i)
            {
                cell = Instantiate(m_AchievementCell) as LMHQuestUI_Cell;
                cell.transform.parent = m_AchievementCell.transform.parent;
                // Each clone sits 128 units below the one before, so with the template at y 0,
                // cell 2 lands at y -256.
                cell.transform.localPosition = new Vector3(m_AchievementCell.transform.localPosition.x, m_AchievementCell.transform.localPosition.y - i * 128f, m_AchievementCell.transform.localPosition.z);
                cell.transform.localRotation = Quaternion.identity;
                cell.transform.localScale = new Vector3(1f, 1f,1f);
                cell.name = string.Format("A_{0}",i);
                m_AchievementCells.Add(cell);
            }
        }
        m_AchievementCell.gameObject.SetActive(false);
        // Every cell is cleared first, so cells left over from a longer earlier list stay empty
        // but remain in the list.
        for (int i = 0; i < m_AchievementCells.Count; ++i)
        {
            m_AchievementCells[i].Clear();
        }
        for (int i = 0; i < achievementList.Count; ++i)
        {
            m_AchievementCells[i].Initialize(achievementList[i]);
            m_AchievementCells[i].gameObject.SetActive(false);
        }
        
    }

    public void ShowUI()
    {
        this.gameObject.SetActive(true);
        // ShowUI and HideUI walk every cell, including the extra cleared ones.
        for (int i = 0; i < m_AchievementCells.Count; ++i)
        {
            m_AchievementCells[i].Show(LMHQuestUI_Cell.CellInfoType.Achievement);
        }
    }
    public void HideUI()
    {
        for (int i = 0; i < m_AchievementCells.Count; ++i)
        {
            m_AchievementCells[i].Hide(LMHQuestUI_Cell.CellInfoType.Achievement);
        }
        this.gameObject.SetActive(false);
    }
}
