using UnityEngine;
using System.Collections.Generic;
using dranotra;

public class LMHGameUI_LuckyPaper : LMHGameUI, LMHIEventObserver
{
	public LMUIButtonScale m_LMUIButtonScale_BackButton;
	public UITexture m_UITexture_Banner;
	public GameObject m_GO_Tip;
	public LMUIButtonMessage m_LMUIButtonMessage_CloseTip;
	public LMUIButtonMessage m_LMUIButtonMessage_ResultOk;
	public PAUILabel m_Label_Current;
	public PAUILabel m_Label_RaffleTimeInfo;
	public UIPanel m_ScrollPanel;
	public GameObject m_GO_BlackBg;
	public LMHRaffleUI_PopUp m_ResultPopUp;
	public GameObject m_GO_EmptyMessage;
	public PAUILabel m_Label_EmptyMessage;
	public PAUILabel m_Label_Tip_Prize_Grade1;
	public PAUILabel m_Label_Tip_Prize_Grade2;
	public PAUILabel m_Label_Tip_Prize_Grade3;
	public PAUILabel m_Label_Tip_Prize_Grade4;

	private List<RaffleTicket>			m_raffleList = null;
	List<LMHRaffleUI_Cell>				m_raffleCell = null;
	private bool					m_bPlaying = false;
	private LMHAssetBundleData 			m_loadedAssetBundle;
	private int						m_nInitCount = 0;

	List<Reward> m_Rewards = new List<Reward>();
	private static readonly int MAX_REWARD_NUM = 4;

	private static ulong UNDEFINED_WIN_PRIZE = 0;

	void LMHIEventObserver.Receive(LMHEventScheduler.State state, LMHGameData_Event.Contents contents, List<LMHGameData_Event.EventData> dataList)
	{
		if(state == LMHEventScheduler.State.Start)
		{
			if(contents == LMHGameData_Event.Contents.RAFFLE_TICKET)
			{
				// Only the first entry of dataList is used; an empty list leaves the tip in its
				// basic form.
				if(dataList.Count > 0)
				{ 
					LMHGameData_Event.RaffleTicketData raffleTicketData = dataList[0] as LMHGameData_Event.RaffleTicketData;
					if(raffleTicketData != null)
					{
						updateTipUIToEventUI(makeEventRewards(raffleTicketData), raffleTicketData.Multiple);
					}
				}
			}
		}
		else if(state == LMHEventScheduler.State.End)
		{
			if(contents == LMHGameData_Event.Contents.RAFFLE_TICKET)
			{
				// When the raffle event ends, the screen is left by switching to the normal battle
				// mode.
				LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Battle_Normal);
			}
		}
	}

	/// <summary>
	/// Returns null for a null list or when no entry has the grade; callers treat null as "leave
	/// the label unchanged" or prize 0.
	/// </summary>
	static Reward FindReward(List<Reward> srcRewards, uint Grade)
	{
		if(srcRewards == null)
		{
			return null;
		}

		return srcRewards.Find(x => x.Grade == Grade);
	}

	public override void StartLMHGameUI()
	{
		m_bPlaying = true;
		
		PASoundManager.Instance.StartDucking();
		
		initialize();
	}

	public override void StopLMHGameUI()
	{
		m_GO_Tip.SetActive(false);
		m_bPlaying = false;

		PASoundManager.Instance.FinishDucking();

		clear();
		unloadAssetBundle();
	}

	private void initialize()
	{
		m_GO_BlackBg.SetActive(false);
		m_ResultPopUp.gameObject.SetActive(false);
		m_GO_EmptyMessage.SetActive(false);
		m_Label_EmptyMessage.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "STR_010.1");

		// Cells are collected again from the scroll panel's children on every start, so the list
		// matches the current hierarchy.
		if(m_raffleCell != null)
		{
			m_raffleCell.Clear();
		}
		m_raffleCell = new List<LMHRaffleUI_Cell>();

		for (int i = 0; i < m_ScrollPanel.transform.childCount; ++i) 
		{
			LMHRaffleUI_Cell LMHRaffleUI_Cell = m_ScrollPanel.transform.GetChild(i).GetComponent<LMHRaffleUI_Cell>();
			if (LMHRaffleUI_Cell != null ) 
			{
				m_raffleCell.Add(LMHRaffleUI_Cell);
			}
		}
		m_Label_Current.gameObject.SetActive(false);
		m_Label_RaffleTimeInfo.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "STR_040");

		for(int i = 0; i < m_raffleCell.Count; ++i)
		{
			m_raffleCell[i].SetEnable(false);
		}

		if(m_raffleList != null)
		{
			m_raffleList.Clear();
		}
		m_raffleList = new List<RaffleTicket>();

		// Reset before the requests below so addInitCount counts only the replies for this start.
		m_nInitCount = 0;
		string filename = "localimage_";
		filename += "raffle_banner";
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle(filename, onLoadAssetBundleComplete, 0);

		Debug.Log("LuckyPaper loads banner_luckypaper");
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle(getEventBannerTextureName(), onLoadEventAssetBundleComplete, 0);

		PANetwork.Instance.GetRaffleTicketNetwork().DoRequestRaffleTicketBook(onRaffleTicketBook);
	}

	private void init_Tip()
	{
		updateTipUIToBasicUI(m_Rewards);
		LMHEventScheduler.GetInstance().RequestNotify(this);
	}

	private void addInitCount()
	{
		++m_nInitCount;
		// Two completions are counted: the base banner load and the ticket book reply. The event
		// banner callback never calls this, so the mode change completes without waiting for it.
		if(m_nInitCount >= 2)
		{
			LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();
		}
	}

	private void onLoadAssetBundleComplete(bool bSuccess, LMHAssetBundleData loadedAssetBundle, string strFileName, int nUserKey)
	{
		if(bSuccess == true)
		{
			m_loadedAssetBundle = loadedAssetBundle;

			// A load can finish after the screen was stopped; then the bundle is released at once
			// instead of being shown.
			if(m_bPlaying == true)
			{
				if(loadedAssetBundle.m_AssetBundle.mainAsset is Texture2D)
				{
					m_UITexture_Banner.mainTexture = loadedAssetBundle.m_AssetBundle.mainAsset as Texture2D;
				}

				addInitCount();
			}
			else
			{
				unloadAssetBundle();
			}
		}
		else if(m_bPlaying == true)
		{
			addInitCount();
		}
	}

	private void unloadAssetBundle()
	{
		m_UITexture_Banner.mainTexture = null;

		if(m_loadedAssetBundle != null)
		{
			LMHAssetBundleManager.Instance.DeleteAssetBundle(m_loadedAssetBundle.m_strFilename);
			m_loadedAssetBundle = null;
		}
	}

	private void onLoadEventAssetBundleComplete(bool bSuccess, LMHAssetBundleData loadedAssetBundle, string strFileName, int nUserKey)
	{
		if(bSuccess == true)
		{
			m_loadedEventAssetBundle = loadedAssetBundle;

			if(m_bPlaying == true)
			{
				if(loadedAssetBundle.m_AssetBundle.mainAsset is Texture2D)
				{
					m_UITexture_Event_Banner.mainTexture = loadedAssetBundle.m_AssetBundle.mainAsset as Texture2D;
				}
			}
			else
			{
				unloadEventAssetBundle();
			}
		}
	}

	private void unloadEventAssetBundle()
	{
		m_UITexture_Event_Banner.mainTexture = null;

		if(m_loadedEventAssetBundle != null)
		{
			LMHAssetBundleManager.Instance.DeleteAssetBundle(m_loadedEventAssetBundle.m_strFilename);
			m_loadedEventAssetBundle = null;
		}
	}

	private void clear()
	{
		if(m_raffleCell != null)
		{
			m_raffleCell.Clear();
		}

		if(m_raffleList != null)
		{
			m_raffleList.Clear();
		}

		detachToEventSubject();
	}

	public override bool OnBackButtonPressed()
	{
		// Back closes the innermost layer first: the tip, then the result popup, and only then the
		// screen itself. Always reports the press as handled.
		if (m_GO_Tip.activeSelf == true)
		{
			m_LMUIButtonMessage_CloseTip.OnClick();
		}		
		else if(m_ResultPopUp.gameObject.activeSelf == true)
		{
			m_LMUIButtonMessage_ResultOk.OnClick();
		}
		else
		{
			m_LMUIButtonScale_BackButton.OnClick();
		}
		return true;
	}

	void OnButtonClick(GameObject sender)
	{
		if (string.Compare(sender.name, "LMUI_Back") == 0 )
		{
			LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Battle_Normal);
		}

		else if(string.Compare(sender.name, "i/o_sp_coin (getButton)") == 0)
		{
			clickCell(sender);
		}
		else if(string.Compare(sender.name, "i/o_sp_coin (inputOk)") == 0)
		{
			// Checked so a stray OK press with no popup open does not refresh the list.
			if (m_ResultPopUp.gameObject.activeSelf == true)
			{
				m_ResultPopUp.ClosePopUpRaffle_Result();
				m_GO_BlackBg.SetActive(false);
				refresh();
			}
		}
		else if (sender.name == "Tip")
		{
			m_GO_Tip.SetActive(true);
			// Opening the tip resets it to the basic table, then asks the scheduler to notify
			// again so a running event switches it to event values.
			init_Tip();
		}
		else if (sender.name == "CloseTip")
		{
			m_GO_Tip.SetActive(false);
		}
	}

	private void initializeCells()
	{
		if(m_raffleCell.Count <= 0)
		{
			return;
		}
		if(m_raffleList == null || m_raffleList.Count == 0)
		{
			m_GO_EmptyMessage.SetActive(true);
			return;
		}

		int cellNum = 0;
		// Walks tickets from last to first, so the last entry of the server list fills the first
		// cell. Tickets beyond the number of prebuilt cells are not shown.
		for(int i = m_raffleList.Count-1; i >= 0; --i)
		{
			if(cellNum < m_raffleCell.Count)
			{
				m_raffleCell[cellNum].SetEnable(true);
				m_raffleCell[cellNum].Initialize(m_raffleList[i]);
				++cellNum;
			}
			else
			{
				break;
			}
		}
	}

	private void refresh()
	{
		initializeCells();
	}

	private void clickCell(GameObject obj)
	{
		// The getButton sits two levels below the cell object in the hierarchy; a different
		// nesting makes this lookup return null and the click is ignored.
		LMHRaffleUI_Cell LMHRaffleUI_Cell = obj.transform.parent.parent.GetComponent<LMHRaffleUI_Cell>();
		if (LMHRaffleUI_Cell == null ) 
		{
			return;
		}

		Debug.Log("clickCell - Round:" + LMHRaffleUI_Cell.Round + ", TicketId:" + LMHRaffleUI_Cell.TicketId);
		
		PANetwork.Instance.GetRaffleTicketNetwork().DoRequestRaffleRewarBook(LMHRaffleUI_Cell.TicketId, OnRaffleRewardBook);
	}

	private void onRaffleTicketBook(ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET ackPacket)
	{
		Debug.Log("onRaffleHisoryBook raffle_tickets.Count : " + ackPacket.raffle_tickets.Count);

		int i = 0;
		foreach (RaffleTicket raffleItem in ackPacket.raffle_tickets) 
		{
			m_raffleList.Add(raffleItem);
			++i;
		}

		// The tip table is rebuilt from this reply each time, so m_Rewards always reflects the
		// latest server config.
		m_Rewards.Clear();
		foreach(ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry reward in ackPacket.raffle_ticket_config.reward_list)
		{
			Reward newReward = new Reward(reward.grade, reward.prize, reward.amount);
			m_Rewards.Add(newReward);
		}
		updateTipUIToBasicUI(m_Rewards);

		initializeCells();

		addInitCount();

		// Attach is done last so an event notification that arrives right away finds m_Rewards
		// already filled for makeEventRewards.
		attachToEventSubject();
	}

	private void OnRaffleRewardBook(ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET ackPacket)
	{
		Debug.Log("OnRaffleRewardBook result : " + ackPacket.result);
		if(ackPacket.result == ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_SUCCESS )
		{
			if (ackPacket.raffle_ticket != null)
			{
				// 받아온 패킷 정보로 갱신 : 패킷 만료 정보
				int index = m_raffleList.FindIndex(obj => obj.raffle_ticket_id == ackPacket.raffle_ticket.raffle_ticket_id);
				if( index >= 0)
				{
					m_raffleList[index].status = ackPacket.raffle_ticket.status;
					m_raffleList[index].prize_tam_point = ackPacket.raffle_ticket.prize_tam_point;
				}

				// A prize of zero means no win: the message box is shown and the list is redrawn
				// from its OK button instead of from the result popup.
				if(ackPacket.raffle_ticket.prize_tam_point > 0)
				{
					LMHBattle.Instance.AddAdditionalAccountTam(ackPacket.raffle_ticket.prize_tam_point);

					m_GO_BlackBg.SetActive(true);
					m_ResultPopUp.OpenPopUpRaffle_Result(ackPacket.raffle_ticket.prize_tam_point);
					
					LMHBattle.Instance.MakeNewEmitter2();
				}
				else
				{
					PAGlobalUI.Instance.m_Messagebox.ShowMessageBox();
					PAGlobalUI.Instance.m_Messagebox.SetMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "MSG_016"));
					PAGlobalUI.Instance.m_Messagebox.SetOneButtonMode(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "MSG_009"), refresh);
				}

				Debug.Log("OnRaffleRewardBook " + ackPacket.raffle_ticket.raffle_ticket_id 
				          + ", round : " + ackPacket.raffle_ticket.round 
				          + ", grade : " + ackPacket.raffle_ticket.grade
				          + ", prize_tam_point : " + ackPacket.raffle_ticket.prize_tam_point 
				          + ", prize_expire_second : " + ackPacket.raffle_ticket.status);
			}
		}
		else
		{	
			string msg = string.Empty;
			switch(ackPacket.result)
			{
			case ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_ALREADY_REWARDED :
				msg = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "STR_042");					
				break;
			case ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_HAVE_NO_REWARD :
				msg = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "STR_041");					
				break;
#if false // eResultCode has no results of these meanings
			case ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.FAIL_NEED_BANNED :
				msg = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "MSG_034");					
				break;
			case ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.FAIL_NEED_EXPIRE :
				msg = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "MSG_035");					
				break;
#endif
			}
			// Result codes outside the four handled cases leave msg empty; the numeric code is
			// still logged.
			PAGlobalUI.Instance.m_Messagebox.AddLogMessage(string.Format("label_001: {0} ({1})", msg, (int)ackPacket.result));
		}
	}

	private void attachToEventSubject()
	{
		// RequestNotify is only asked for when attaching succeeds, so an event already running is
		// delivered to a newly attached screen.
		bool attached = LMHEventScheduler.GetInstance().AttachToSubject(this);
		if(attached == true)
		{
			// 배너뜨고 나서 받는 문제!
			LMHEventScheduler.GetInstance().RequestNotify(this);
		}
		Debug.Log("attachToEventSubject");
	}

	private void detachToEventSubject()
	{
		LMHEventScheduler.GetInstance().DetachFromSubject(this);
		Debug.Log("detachToEventSubject");
	}

	private List<Reward> makeEventRewards(LMHGameData_Event.RaffleTicketData data)
	{
		if(data == null)
		{
			return null;
		}
		
		if(m_Rewards == null)
		{
			return null;
		}
		
		List<Reward> rewards = new List<Reward>();
		// Always builds exactly MAX_REWARD_NUM entries for grades 1 to 4, even if the server
		// config lists fewer; a missing grade gets prize UNDEFINED_WIN_PRIZE (0). Example: config
		// with grades 1 and 2 only gives grades 3 and 4 a prize of 0 with the event amount.
		for(uint i = 0; i < MAX_REWARD_NUM; ++i)
		{
			uint gradeIndex = i + 1;
			Reward reward = new Reward(gradeIndex, FindWinPrize(gradeIndex), data.FindEventAmount(gradeIndex));
			rewards.Add(reward);
		}
		
		return rewards;
	}
	
	/// <summary>
	/// Same shape as makeEventRewards but with the amounts outside the event.
	/// </summary>
	private List<Reward> makeOriginRewards(LMHGameData_Event.RaffleTicketData data)
	{
		if(data == null)
		{
			return null;
		}
		
		if(m_Rewards == null)
		{
			return null;
		}
		
		List<Reward> rewards = new List<Reward>();
		for(uint i = 0; i < MAX_REWARD_NUM; ++i)
		{
			uint gradeIndex = i + 1;
			Reward reward = new Reward(gradeIndex, FindWinPrize(gradeIndex), data.FindOriginAmount(gradeIndex));
			rewards.Add(reward);
		}
		
		return rewards;
	}


	private ulong FindWinPrize(uint grade)
	{
		if(m_Rewards == null)
		{
			return UNDEFINED_WIN_PRIZE;
		}
		
		Reward reward = FindReward(m_Rewards, grade);
		if(reward == null)
		{
			return UNDEFINED_WIN_PRIZE;
		}
		
		return reward.Prize;
	}

	public PAUILabel m_Label_Tip_Title;
	public PAUILabel m_Label_Tip_Description;

	public GameObject m_GO_2DSpriteTipEvent;
	public UITexture m_UITexture_Event_Banner;
	private LMHAssetBundleData m_loadedEventAssetBundle;
	
	/// <summary>
	/// One row of the prize table: grade, prize per win, and the count shown next to it.
	/// </summary>
	private class Reward
	{
		uint m_grade;
		ulong m_prize;
		ulong m_winNumber;
		
		public Reward(uint grade, ulong prize, ulong WinNumber)
		{
			m_grade = grade;
			m_prize = prize;
			m_winNumber = WinNumber;
		}

		public uint Grade
		{
			get { return m_grade; }
		}
		
		public ulong Prize
		{
			get { return m_prize; }
		}
		
		public ulong WinNumber
		{
			get { return m_winNumber; }
		}
	}
	
	private void updateTipUIToBasicUI(List<Reward> rewards)
	{
		m_GO_2DSpriteTipEvent.SetActive(false);
		
		m_Label_Tip_Title.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.TipText, "STR_038"));
		m_Label_Tip_Description.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.TipText, "STR_039"));
		
		m_UITexture_Banner.gameObject.SetActive(true);
		m_UITexture_Event_Banner.gameObject.SetActive(false);
		
		UpdateRewardTips(rewards);
	}
	
	private void updateTipUIToEventUI(List<Reward> rewards, ulong multiple)
	{
		m_GO_2DSpriteTipEvent.SetActive(true);
		
		m_Label_Tip_Title.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.TipText, "STR_043"), multiple);
		m_Label_Tip_Description.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.TipText, "STR_044"), multiple, multiple);
		
		m_UITexture_Event_Banner.gameObject.SetActive(true);
		m_UITexture_Banner.gameObject.SetActive(false);

		UpdateRewardTips(rewards);
	}
	
	/// <summary>
	/// Each grade label is updated only if that grade exists; a missing grade keeps its previous
	/// text.
	/// </summary>
	private void UpdateRewardTips(List<Reward> rewards)
	{
		Reward reward = FindReward(rewards, 1);
		if(reward != null)
		{
			m_Label_Tip_Prize_Grade1.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.TipText, "STR_045"), reward.Prize, reward.WinNumber);
		}
		
		reward = FindReward(rewards, 2);
		if(reward != null)
		{
			m_Label_Tip_Prize_Grade2.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.TipText, "STR_045"), reward.Prize, reward.WinNumber);
		}
		
		reward = FindReward(rewards, 3);
		if(reward != null)
		{
			m_Label_Tip_Prize_Grade3.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.TipText, "STR_045"), reward.Prize, reward.WinNumber);
		}
		
		reward = FindReward(rewards, 4);
		if(reward != null)
		{
			m_Label_Tip_Prize_Grade4.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.TipText, "STR_045"), reward.Prize, reward.WinNumber);
		}
	}

	private string getEventBannerTextureName()
	{
		string filename = "STR_048.1";
		filename += "raffle_banner";

		return filename;
	}
}
