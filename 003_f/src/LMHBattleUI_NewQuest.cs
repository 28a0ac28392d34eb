/*
 * Lists quests during battle and completes them on request. Initialize grows a pool of cells
 * cloned from a template and fills them, and ShowUI and HideUI toggle the whole list. A click on a
 * cell's complete button sends a finish request to the server. The answer arrives in
 * onFinishQuestComplete, which updates the account, passes each reward to the result panel and
 * re-fills only the cells whose quests the answer lists.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using dranotra;

public class LMHBattleUI_NewQuest : MonoBehaviour {

	/// <summary>
	/// Template cell. Initialize clones it for each missing cell, then switches it off so only the
	/// clones remain in use.
	/// </summary>
	public LMHQuestUI_Cell m_QuestCell;
	public LMHQuestUI_Result m_Panel_QuestResult;
	/// <summary>
	/// Pool of cloned cells, indexed like the quest list. It only grows, so after a shorter list
	/// the extra cells stay in the pool, cleared.
	/// </summary>
	[HideInInspector]
	public List<LMHQuestUI_Cell> m_QuestCells = new List<LMHQuestUI_Cell>();

	void Start () {

		CloseResult();
	}

	public void Initialize(List<Quest> questList)
	{
		// The template is switched on before cloning because Instantiate copies its active state
		// into each clone. It is switched off again at the end.
		m_QuestCell.gameObject.SetActive(true);

		LMHQuestUI_Cell tempQuestCell = null;
		if (m_QuestCells.Count < questList.Count)
		{
			// Only the missing cells are made. With 3 pooled cells and 5 quests, k runs 3 and 4.
			for (int k = m_QuestCells.Count; k < questList.Count; ++k)
			{
				tempQuestCell = Instantiate(m_QuestCell) as LMHQuestUI_Cell;
				tempQuestCell.transform.parent = m_QuestCell.transform.parent;
				// Each clone sits k * 128 units below the template, so cell 2 is placed 256 lower
				// and cell 0 shares the template's position.
				tempQuestCell.transform.localPosition = new Vector3(m_QuestCell.transform.localPosition.x, m_QuestCell.transform.localPosition.y - (k * 128.0f), m_QuestCell.transform.localPosition.z);
				tempQuestCell.transform.localRotation = Quaternion.identity;
				tempQuestCell.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
				
				tempQuestCell.name = string.Format("QuestCell_{0}", k);
				
				m_QuestCells.Add(tempQuestCell);
			}
		}
		
		// features list clear
		for (int i = 0; i < m_QuestCells.Count; ++i)
		{
			m_QuestCells[i].Clear();
		}
		
		// feature list update
		for (int i = 0; i < questList.Count; ++i)
		{
			// Cells are filled but left inactive here. ShowUI later calls Show on each of them.
			m_QuestCells[i].Initialize(questList[i]);
			m_QuestCells[i].gameObject.SetActive(false);
		}
		
		m_QuestCell.gameObject.SetActive(false);
	}

	public void ShowUI()
	{
		this.gameObject.SetActive(true);

		for (int i = 0; i < m_QuestCells.Count; ++i)
		{
			m_QuestCells[i].Show(LMHQuestUI_Cell.CellInfoType.Quest);
		}
	}

	public void HideUI()
	{
		for (int i = 0; i < m_QuestCells.Count; ++i)
		{
			m_QuestCells[i].Hide(LMHQuestUI_Cell.CellInfoType.Quest);
		}
		
		this.gameObject.SetActive(false);
	}

	private void initQuestCell()
	{
		if (m_QuestCells != null)
			m_QuestCells.Clear();
	}
	
	//====================================================
	
	private void OnButtonClick(GameObject sender)
	{
		if (string.Compare(sender.name, "Button_NewQuest_Complete") == 0)
		{
			completeQuest(sender);
		}
	}
	
	private void completeQuest(GameObject sender)
	{
		Debug.Log("completequest sender parent : "+sender.transform.parent.parent.name);
		// The button sits two levels below its cell, so the cell component is looked up on the
		// grandparent. Without it the click does nothing.
		LMHQuestUI_Cell cellLabel = sender.transform.parent.parent.GetComponent<LMHQuestUI_Cell>();
		
		if (cellLabel == null)
			return;
		
		// Weapon rewards need room in the equipment inventory. With max_inventory_size 100 and 100
		// equipment items held, a log message is shown and no request is sent.
		if (cellLabel.QuestInfo.reward_type == Quest.eQuestRewardType.QUEST_REWARD_TYPE_WEAPON)
		{
			int iMaxInventorySize = Convert.ToInt32(PANetwork.Instance.GetConfigAckPacket().max_inventory_size);
			
			if (PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetEquipItemCount() >= iMaxInventorySize)
			{
				PAGlobalUI.Instance.m_Messagebox.AddLogMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "CANNOT_RECIVE_DUE_TO_INVENTORY_FULL"));
				
				return;
			}
		}
		// send complete
		PANetwork.Instance.GetQuestNetwork().DoRequestFinishQuest(cellLabel.QuestInfo.quest_id, onFinishQuestComplete);
	}
	
	private void onFinishQuestComplete(ARCACLIENT_FINISH_QUEST_ACK_PACKET ackPacket)
	{
		// On any other result code, only the code's name is logged to the message box and no
		// account or cell state changes.
		if (ackPacket.result == ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_SUCCESS)
		{
			LMHBattle.Instance.ResetAccountGrade(ackPacket.account_grade);
			
			Debug.Log("Quest Result : "+(ackPacket.result).ToString());
			
			// Tam is added to the battle's running total, while the crystal total is later set
			// from the absolute crystals field rather than added.
			if (ackPacket.reward != null)
			{
				if (ackPacket.reward.tam_point > 0) // 갱신
				{
					LMHBattle.Instance.AddAdditionalAccountTam(ackPacket.reward.tam_point);
				}
				
				Debug.Log("Quest Award crystal : "+ackPacket.reward.crystal);
				Debug.Log("Quest Award tam : "+ackPacket.reward.tam_point);
				Debug.Log("Quest Award exp : "+ackPacket.reward.account_exp);
				if (ackPacket.reward.item != null)
				{
					Debug.Log("Quest Award item : "+ ackPacket.reward.item.name_id);
					
					// Equipment rewards become a new inventory entry. Any other item adds to a
					// supply item's amount.
					if (ackPacket.reward.item.inventory_type == ItemInfo.eInventoryType.INVEN_EQUIPMENT)
					{
						//인벤토리에 그리고 얻은 정보 넣기
						PAGameDataManager.instance.GetCurrentAccount().AccountInventory.AddItem(ackPacket.reward.item);
						
						m_Panel_QuestResult.ShowResult_Weapon(ackPacket.reward.item);
					}
					else
					{
						PAGameDataManager.instance.GetCurrentAccount().AccountInventory.ChangeSupplyItemData_AddAmount(ackPacket.reward.item);
						
						m_Panel_QuestResult.ShowResult_Scroll();
					}
				}
				
				if (ackPacket.reward.raffle_ticket != null)
				{
					m_Panel_QuestResult.ShowResult_Ticket();
					Debug.Log("Quest Award ticket : "+ ackPacket.reward.raffle_ticket.raffle_ticket_id);
				}
				
				// Each amount is tested above zero before its cast to ulong, so no negative value
				// reaches the panel.
				if (ackPacket.reward.crystal > 0)
				{
					m_Panel_QuestResult.ShowResult_Crystal((ulong)ackPacket.reward.crystal);
				}
				
				if (ackPacket.reward.tam_point > 0)
				{
					m_Panel_QuestResult.ShowResult_Tam((ulong)ackPacket.reward.tam_point);
				}
				
				if (ackPacket.reward.account_exp > 0)
				{
					m_Panel_QuestResult.ShowResult_Exp((ulong)ackPacket.reward.account_exp);
				}
			}
			
			if (ackPacket.crystalsSpecified == true)
			{
				Debug.Log("Quest Award current crystals : "+ ackPacket.crystals);
				PAGameDataManager.instance.GetCurrentAccount().SetAccountCrystal((ulong)ackPacket.crystals);
			}

			// Cells are re-filled after the rewards are applied. A null or empty list leaves every
			// cell as it was.
			updateQuests(ackPacket.updated_quests);

			LMHBattle.Instance.m_BattleUI_Normal.ResetQuestSprite();
		}
		else
		{
			PAGlobalUI.Instance.m_Messagebox.AddLogMessage(ackPacket.result.ToString());
		}
	}
	
	//Result
	public bool IsShowingResult()
	{
		// activeSelf reads the panel's own flag, so this stays true even while a parent object is
		// hidden.
		return m_Panel_QuestResult.gameObject.activeSelf;
	}
	
	public void CloseResult()
	{
		m_Panel_QuestResult.gameObject.SetActive(false);
	}

	private void updateQuests(List<Quest> questList)
	{
		if ((questList == null) || (questList.Count == 0))
			return;
		
		foreach (Quest updatedQuest in questList)
		{
			int index = -1;
			
			// Cells left cleared by a shorter list hold no quest and are passed over.
			index = m_QuestCells.FindIndex(obj => (obj.QuestInfo != null && obj.QuestInfo.quest_id == updatedQuest.quest_id));
			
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
		foreach (LMHQuestUI_Cell cell in m_QuestCells)
		{
			if (cell.IsProgressComplete)
				return true;
		}
		
		return false;
	}
	
	#endregion
}
