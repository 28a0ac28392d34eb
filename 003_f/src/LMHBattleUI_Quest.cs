/*
 * Drives the quest book. Initialize binds the cell components found under the quest panel to a
 * quest list, and UpdateQuests and IsQuestOn then act only on cells left active. The ShowResult_*
 * methods fill one shared result panel for a single reward. That panel has one name label, one
 * description label and two icon widgets, so each ShowResult_* call overwrites the last, and
 * calling several in a row leaves only the final reward on screen.
 */
using UnityEngine;
using System.Collections.Generic;

using dranotra;

public class LMHBattleUI_Quest : MonoBehaviour
{
	public GameObject m_GO_BookBg;
	public UIPanel m_Panel_Quests;
	public UIPanel m_Panel_QuestResult;
	public UITweener m_Tween_Result;
	public UILabel m_UILabel_ResultName;
	public UILabel m_UILabel_ResultDesc;
	public UISprite m_UISprite_Icon;
	public UI2DSprite m_UISprite_Icon_UnitySprite;

	/// <summary>
	/// Rebuilt by every Initialize from the quest panel's direct children, in hierarchy order.
	/// </summary>
	[HideInInspector]
	public List<LMHBattleUI_QuestCell> m_QuestCells = new List<LMHBattleUI_QuestCell>();
	
	public void Initialize(List<Quest> questList)
	{
		if (m_QuestCells != null)
			m_QuestCells.Clear();
		
		LMHBattleUI_QuestCell tempItemCell = null;
		
		// Children without a LMHBattleUI_QuestCell component are skipped and not counted.
		for (int i = 0; i < m_Panel_Quests.transform.childCount; ++i)
		{
			tempItemCell = m_Panel_Quests.transform.GetChild(i).GetComponent<LMHBattleUI_QuestCell>();
			
			if (tempItemCell != null)
				m_QuestCells.Add(tempItemCell);
		}
		
		int index = 0;
		
		foreach (LMHBattleUI_QuestCell cell in m_QuestCells)
		{
			// Cells and quests pair by position. With 5 cells and 3 quests, cells 3 and 4 are
			// hidden; with 3 cells and 5 quests, the last two quests are not shown.
			if (index >= questList.Count)
			{
				cell.gameObject.SetActive(false);
			}
			else
			{
				cell.gameObject.SetActive(true);
				cell.Initialize(questList[index]);
			}
			
			++index;
		}
		
		// A freshly initialized book always starts with the result panel closed.
		m_Panel_QuestResult.gameObject.SetActive(false);
	}
	
	public void RefreshQuestBook(int cellIdx)
	{
		// Indexes outside the current cell list are ignored.
		if (cellIdx < 0 || cellIdx >= m_QuestCells.Count)
			return;
		
		Debug.Log("cellIdx_complete : "+cellIdx);
		m_QuestCells[cellIdx].SetState_Completed();
	}
	
	public void UpdateQuests(List<Quest> questList)
	{
		if ((questList == null) || (questList.Count == 0))
			return;
		
		foreach (Quest updatedQuest in questList)
		{
			int index = -1;

			// Hidden cells keep the quest id from an earlier Initialize, so the activeSelf test
			// stops a stale id from matching an updated quest. Updates with no active match are
			// dropped.
			index = m_QuestCells.FindIndex(obj => (obj.gameObject.activeSelf && obj.QuestId == updatedQuest.quest_id));

			if (index >= 0)
			{
				m_QuestCells[index].Initialize(updatedQuest);
			}
		}
	}
	
	#region Quest Complete 확인
	// Quest컴플릿트 된 것이 있는지 확인 중 - 퀘스트 갱신 싸이클 체크에서 사용 '
	public bool IsQuestOn()
	{
		foreach (LMHBattleUI_QuestCell cell in m_QuestCells)
		{
			// Same activeSelf filter as UpdateQuests, so a hidden cell still flagged complete from
			// an earlier list does not count.
			if (cell.gameObject.activeSelf && cell.IsProgressComplete)
				return true;
		}
		
		return false;
	}

	#endregion
	
	#region Quest Book
	public void ShowQuestBook()
	{
		// The quest panel is shown straight away through OnFinishOpening, right after the
		// background.
		m_GO_BookBg.SetActive(true);
		
		OnFinishOpening();
	}
	
	public void HideQuestBook()
	{
		m_GO_BookBg.SetActive(false);
		
		// Both the background and the quest panel are hidden; the result panel keeps its current
		// state.
		m_Panel_Quests.gameObject.SetActive(false);
	}
	
	public void OnFinishOpening()
	{
		m_Panel_Quests.gameObject.SetActive(true);
	}
	
	#endregion
	
	#region Result
	
	public bool IsShowingResult()
	{
		return m_Panel_QuestResult.gameObject.activeSelf;
	}
	
	public void CloseResult()
	{
		m_Panel_QuestResult.gameObject.SetActive(false);
	}
	
	private void showResult()
	{
		m_Panel_QuestResult.gameObject.SetActive(true);
		
		// Every ShowResult_* ends here, after its labels and icon are set.
		LMHBattle.Instance.MakeNewEmitter2();
	}
	

	
	public void ShowResult_Exp(ulong ulExp)
	{
		m_UILabel_ResultName.text = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, "QUEST_REWARD_TYPE_EXP");
		m_UILabel_ResultDesc.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "QUEST_RESULT_MESSAGE_FMT_HOW_MANY_GOT_EXPERIENCE"), ulExp);

		// Experience is the only result that uses the 2D sprite from the localization bundle. The
		// atlas icon is hidden so only one icon shows.
		m_UISprite_Icon.gameObject.SetActive(false);
		m_UISprite_Icon_UnitySprite.gameObject.SetActive(true);
		m_UISprite_Icon_UnitySprite.sprite2D = LMHAssetBundleManager.Instance.FindLocalizationSprite("icon_exp");
		// MakePixelPerfect sizes the widget to the new sprite's own dimensions.
		m_UISprite_Icon_UnitySprite.MakePixelPerfect();
		
		showResult();
	}
	
	public void ShowResult_Crystal(ulong ulCrystal)
	{
		m_UILabel_ResultName.text = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, "QUEST_REWARD_TYPE_CRYSTAL");
		// The amount fills the {0} slot of the localized format text; a reward of 30 crystals puts
		// 30 there.
		m_UILabel_ResultDesc.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "QUEST_RESULT_MESSAGE_FMT_HOW_MANY_GOT_CRYSTAL"), ulCrystal);
		
		m_UISprite_Icon.gameObject.SetActive(true);
		m_UISprite_Icon_UnitySprite.gameObject.SetActive(false);
		m_UISprite_Icon.spriteName = "ui_icon_crystal";
		m_UISprite_Icon.MakePixelPerfect();
		
		showResult();
	}
	
	public void ShowResult_Tam(ulong ulTam)
	{
		m_UILabel_ResultName.text = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, "QUEST_REWARD_TYPE_TAM_POINT");
		m_UILabel_ResultDesc.text     = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "QUEST_RESULT_MESSAGE_FMT_HOW_MANY_GOT_TAM"), ulTam);
		
		m_UISprite_Icon.gameObject.SetActive(true);
		m_UISprite_Icon_UnitySprite.gameObject.SetActive(false);
		m_UISprite_Icon.spriteName    = "ui_icon_tam";

		m_UISprite_Icon.MakePixelPerfect();
		
		showResult();
	}
	
	/// <summary>
	/// Shows the atlas icon and hides the Unity sprite, like the other non-experience results.
	/// </summary>
	public void ShowResult_Weapon(ItemInfo itemInfo)
	{
		m_UILabel_ResultName.text     = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, "QUEST_REWARD_TYPE_EQUIP");
		
		string strWeaponName = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetItemName(itemInfo);
		
		m_UILabel_ResultDesc.text     = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "QUEST_RESULT_MESSAGE_FMT_HOW_MANY_GOT_WEAPON"), strWeaponName);
		m_UISprite_Icon.gameObject.SetActive(true);
		m_UISprite_Icon_UnitySprite.gameObject.SetActive(false);
		// The atlas sprite is looked up by the item's name_id, so each rewarded item needs a
		// sprite of that name in the atlas.
		m_UISprite_Icon.spriteName    = string.Format("{0}", itemInfo.name_id);
		m_UISprite_Icon.MakePixelPerfect();
		
		showResult();
	}
	
	public void ShowResult_Scroll()
	{
		m_UILabel_ResultName.text = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, "QUEST_REWARD_TYPE_MATERIAL");
		// The text is shown as is, with no amount filled in.
		m_UILabel_ResultDesc.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "QUEST_RESULT_MESSAGE_FMT_HOW_MANY_GOT_SCROLL");
		
		m_UISprite_Icon.gameObject.SetActive(true);
		m_UISprite_Icon_UnitySprite.gameObject.SetActive(false);
		m_UISprite_Icon.spriteName = "misc_6";
		m_UISprite_Icon.MakePixelPerfect();
		
		showResult();
	}
	
	public void ShowResult_Ticket()
	{
		m_UILabel_ResultName.text = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, "QUEST_REWARD_TYPE_RAFFLE_TICKET");
		m_UILabel_ResultDesc.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "QUEST_RESULT_MESSAGE_FMT_HOW_MANY_GOT_TICKET");
		
		m_UISprite_Icon.gameObject.SetActive(true);
		m_UISprite_Icon_UnitySprite.gameObject.SetActive(false);
		m_UISprite_Icon.spriteName = "icon_ticket";
		m_UISprite_Icon.MakePixelPerfect();
		
		showResult();
	}
	
	#endregion
}
