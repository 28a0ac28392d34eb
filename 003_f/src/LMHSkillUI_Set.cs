/*
 * Shows the three cells of one skill set and marks the selected set by disabling its button while
 * enabling the rest. It also answers whether every cell is filled, toggles a cell's remove state
 * and positions a tooltip above a chosen cell.
 */
using UnityEngine;

public class LMHSkillUI_Set : MonoBehaviour 
{
	public LMUIButtonImage[] m_Button_SkillSet;
	public LMHSkillUI_Cell[] m_SkillCell;
	public LMHSkillUI_ToolTip m_ToolTip;

	/// <summary>
	/// Only cells 0 to 2 are filled, with one group each. The tooltip is hidden first, so a balloon
	/// from the previous set does not stay on screen.
	/// </summary>
	public void SetSkillSets(int setIndex, LMHGameData_Skill.cSkillGroup skillGroup_0, LMHGameData_Skill.cSkillGroup skillGroup_1, LMHGameData_Skill.cSkillGroup skillGroup_2)
	{
		if (m_ToolTip != null)
			m_ToolTip.gameObject.SetActive(false);

		for (int idx = 0; idx < m_Button_SkillSet.Length; ++idx)
		{
			if (idx == setIndex)
			{
				m_Button_SkillSet[idx].DisableButton();
			}
			else
			{
				m_Button_SkillSet[idx].EnableButton();
			}
		}

		if (m_SkillCell[0] != null)
			m_SkillCell[0].Initialize(skillGroup_0);
		if (m_SkillCell[1] != null)
			m_SkillCell[1].Initialize(skillGroup_1);
		if (m_SkillCell[2] != null)
			m_SkillCell[2].Initialize(skillGroup_2);
	}

	public void SetSkillSet(int setIndex, int setCellIndex, LMHGameData_Skill.cSkillGroup skillGroup)
	{
		for (int idx = 0; idx < m_Button_SkillSet.Length; ++idx)
		{
			if (idx == setIndex)
			{
				m_Button_SkillSet[idx].DisableButton();
			}
			else
			{
				m_Button_SkillSet[idx].EnableButton();
			}
		}

		if (m_SkillCell[setCellIndex] != null)
			m_SkillCell[setCellIndex].Initialize(skillGroup);
	}

	/// <summary>
	/// A SkillGroupID of 0 marks an empty cell, so one empty cell makes the set not full.
	/// </summary>
	public bool IsFullSkillSet()
	{
		for (int idx = 0; idx < m_SkillCell.Length; ++idx)
		{
			if (m_SkillCell[idx].SkillGroupID == 0)
				return false;
		}

		return true;
	}

	public void ShowCellSelectingMark(bool bVisible)
	{
		for (int idx = 0; idx < m_SkillCell.Length; ++idx)
		{
			m_SkillCell[idx].SetVisibleSelectingMark(bVisible);
		}
	}

	public void ToggleSetCellState(int idx)
	{
		// An empty cell has nothing to remove, so a toast is shown instead.
		if (m_SkillCell[idx].SkillGroupID == 0)
		{
			LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.SkillText, "GUI_222"), -400f, 1f, 0f);
			return;
		}

		m_SkillCell[idx].Toggle_Remover();
	}

	public void ShowInfoBalloon(int idx)
	{
		if (idx < 0 || m_ToolTip == null)
			return;

		if (m_SkillCell[idx] == null || m_SkillCell[idx].SkillGroup == null)
		{
			m_ToolTip.gameObject.SetActive(false);
			return;
		}

		// Cell 0 places the balloon at x -150 and cell 1 at x 20 (-150 + 170). Cell 2 keeps its
		// position here, and UpdateToolTip_FromRight sets x on the next Update.
		if (idx == 0 || idx == 1)
		{
			m_ToolTip.transform.localPosition = new Vector3(-150f + idx * 170f, 100f, m_ToolTip.transform.localPosition.z);
			m_ToolTip.Initialize(m_SkillCell[idx].SkillGroup, LMHSkillUI_ToolTip.DirectionType.FromLeft);
		}
		else if (idx == 2)
		{
			m_ToolTip.Initialize(m_SkillCell[idx].SkillGroup, LMHSkillUI_ToolTip.DirectionType.FromRight);
		}
	}
}
