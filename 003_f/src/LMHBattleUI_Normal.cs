/*
 * Drives the main battle HUD, showing account level, character name, TAM, mana and hunting-point
 * gauges, character slots and quest and event indicators. Update refreshes TAM and both gauges
 * every frame from the current account. The event scheduler toggles the boss and raffle objects
 * through the observer callback, which is registered in Awake and removed in OnDestroy. StartUI
 * hides the quest panel and asks it for the quest list. OnQuestListCompleted then refreshes the
 * quest sprite, starts a 15-second toast check that HideUI cancels, and requests the event list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class LMHBattleUI_Normal : MonoBehaviour , LMHIEventObserver
{
    #region Character Buttons
    /// <summary>
    /// One slot per character: a select button, the portrait sprite and a selection marker.
    /// MakeCharacterDatasFromAccount sets the portraits and ChangeCurrentPlayer toggles the
    /// markers.
    /// </summary>
    [Serializable]
    public class cCharacterButton
    {
        public LMUIButtonImage m_CharacterSelectButton = null;
        public UISprite m_UISprite_Character = null;
        public UISprite m_UISprite_Selected = null;
    }
    #endregion

    public LMUIButtonImage m_LMUIButtonImage_CloseQuest = null;
    public LMUIButtonMessage m_LMUIButtonMessage_CloseQuestResult = null;
    //--------------------------------------------------------------------------
    // User Info
    public PAUILabel m_UILabel_AccountLevel = null;
    public PAUILabel m_UILabel_CharacterName = null;
    public UISprite m_UISprite_Character_Current = null;
    //--------------------------------------------------------------------------
    // TAM
    public UILabel m_UILabel_TAM = null;
    //--------------------------------------------------------------------------
    // MP
    public UILabel m_UILabel_MP = null;
    public UILabel m_UILabel_MP_RemainTime = null;
    public UISprite m_UISprite_GaugeMP = null;
    /// <summary>
    /// Gauge widths are linearly interpolated between these pixel bounds: MinWidth for an empty
    /// gauge, MaxWidth for a full one.
    /// </summary>
    public int m_nGaugeMP_MinWidth;
    public int m_nGaugeMP_MaxWidth;
    //--------------------------------------------------------------------------
    // Hunting Gauge
    public UILabel m_Label_HuntingPoint = null;
    public UISprite m_UISprite_GaugeHuntingPoint = null;
    public UISprite m_UISprite_GaugeHuntingPoint_Spark = null;
    public int m_nGaugeHuntingPoint_MinWidth;
    public int m_nGaugeHuntingPoint_MaxWidth;
    //--------------------------------------------------------------------------
    // Character Buttons
    public cCharacterButton[] m_CharacterButtons = null;
    public LMUIButtonImage[] m_CharacterSelectButton = null;
    public UISprite m_UISprite_Character_0 = null;
    public UISprite m_UISprite_Character_1 = null;
    public UISprite m_UISprite_Character_2 = null;
    //--------------------------------------------------------------------------
    // UISprite_QuestOn
    public UISprite m_UISprite_QuestOn = null;
    public UISprite m_UISprite_QuestOff = null;
    //--------------------------------------------------------------------------
    public LMHUI_QuestAchievement m_QuestAchievement = null;
    public GameObject m_GO_Event_Boss = null;
    public GameObject m_GO_Event_Raffle = null;


    #region Event Notified

    /// <summary>
    /// Only the Start and End states for the boss-stage and raffle contexts act, each switching its
    /// object on or off. Any other state or context is ignored, and the data list is not read.
    /// </summary>
    void LMHIEventObserver.Receive(LMHEventScheduler.State state, LMHGameData_Event.Contents context, List<LMHGameData_Event.EventData> dataList)
    {
        // noti 프로토콜 처리

        if (state == LMHEventScheduler.State.Start)
        {
            // 이벤트가 시작되었다 할때 처리를 한다.
            // 1. 보스전 시작 처리
            if (context == LMHGameData_Event.Contents.BOSS_STAGE)
            {
                // 보스전 시작
                m_GO_Event_Boss.SetActive(true);
            }
            else if (context == LMHGameData_Event.Contents.RAFFLE_TICKET)
            {
                // 래플시작
                m_GO_Event_Raffle.SetActive(true);
            }
        }
        else if (state == LMHEventScheduler.State.End)
        {
            // 이벤트가 종료 되었다 할때 처리를 한다.
            // 1. 보스전 종료 처리
            if (context == LMHGameData_Event.Contents.BOSS_STAGE)
            {
                // 보스전 종료
                m_GO_Event_Boss.SetActive(false);
            }
            else if (context == LMHGameData_Event.Contents.RAFFLE_TICKET)
            {
                // 래플종료
                m_GO_Event_Raffle.SetActive(false);
            }
        }
    }
    #endregion

    private void Awake()
    {
        if (LMHEventScheduler.GetInstance().AttachToSubject(this) == true /* 옵저버로 등록 성공했으면. */)
        {
            // 현재 구독한 이벤트 목록으로 초기 노티하게 요청한다.
            // ex) 이미 이벤트가 시작되서 start noti가 왔는데 구독하고
            // 이후에 따로 start noti가 안올 경우는 구독시점에 뜨지 않기때문
            LMHEventScheduler.GetInstance().RequestNotify(this);
        }

        Debug.Log("CALL : LMHBattleUI_Normal::Awake");
    }

    private void OnDestroy()
    {
        // Pairs with the registration in Awake, so the scheduler stops calling Receive once this
        // object is gone.
        LMHEventScheduler.GetInstance().DetachFromSubject(this);
        Debug.Log("CALL : LMHBattleUI_Normal::OnDestroy");
    }

    public void StartUI()
    {
        this.gameObject.SetActive(true);

        // 퀘스트 리스트 다운로드 실패가능성 고려
        m_QuestAchievement.HideUI();
        // The periodic toast, quest sprite refresh and event list request start only in
        // OnQuestListCompleted, not here.
        m_QuestAchievement.DoRequestQuestList();
    }
    public void HideUI()
    {
        // Stops the repeating check started by OnQuestListCompleted. The method is referenced by
        // its name string in both places, so renaming OnProc_Update breaks both calls.
        CancelInvoke("OnProc_Update");
        this.gameObject.SetActive(false);
    }
    public void OnQuestListCompleted()
    {
        ResetQuestSprite();
        // The first check runs after 1 second, then one every 15 seconds until HideUI cancels it.
        InvokeRepeating("OnProc_Update", 1f, 15f);


        LMHBattle.Instance.OnCompleteStartNormalUI();

        PANetwork.Instance.GetEventNetwork().DoRequestList(new PANetwork_Event.OnListDelegate(PANetwork.Instance.GetEventNetwork().OnRecvList));

    }
    /// <summary>
    /// Returns true when the back press was used on the open quest book, closing the result view if
    /// it is showing and the book itself otherwise. Returns false so the caller can handle the
    /// press.
    /// </summary>
    public bool OnBackButtonPressed()
    {
        if (m_QuestAchievement.m_GO_BookBg.activeSelf)
        {
            if (m_QuestAchievement.m_QuestBook.IsShowingResult())
            {
                m_LMUIButtonMessage_CloseQuestResult.OnClick();
            }
            else
            {
                m_LMUIButtonImage_CloseQuest.OnClick();
            }
            return true;
        }
        return false;
    }
    private void OnProc_Update()
    {
        showDemoToastMessage();
    }
    private void showDemoToastMessage()
    {
        // The guide toast appears only when no other toast is up and the quest book is closed. A
        // skipped tick simply waits for the next 15-second check.
        if (LMHBattle.Instance.IsShowingToastMessage() == false && m_QuestAchievement.m_GO_BookBg.activeSelf == false)
        {
            LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "cashshop_first_guide"), 190f, 5f, 0f);
        }
    }
    public void MakeCharacterDatasFromAccount()
    {
        PAGameData_Account account = PAGameDataManager.instance.GetCurrentAccount();
        // A missing account or one without characters leaves the slots unchanged.
        if (account == null || account.GetCharacterCount() <= 0)
			return;
		
		// Ghost Setting
		if(account.IsGhostUser())
		{
			// A ghost user gets no portrait on any slot, even when characters exist.
			for (int i = 0; i < m_CharacterButtons.Length; ++i)
			{
				m_CharacterButtons[i].m_UISprite_Character.gameObject.SetActive(false);
			}
		}
		else
		{		
	        for (int i = 0; i < m_CharacterButtons.Length; ++i)
	        {			
	            // Slot i shows a portrait only if the account has more than i characters. For
	            // example, with 2 characters slots 0 and 1 get sprites and slot 2 is hidden.
	            m_CharacterButtons[i].m_UISprite_Character.gameObject.SetActive(account.GetCharacterCount() > i);

	            if (account.GetCharacterCount() > i) 
					m_CharacterButtons[i].m_UISprite_Character.spriteName = account.GetCharacter(i).GetCharacterSpriteName();
	        }
		}
    }
    public void ChangeCurrentPlayer()
    {
        m_UILabel_AccountLevel.text = PAGameDataManager.instance.GetCurrentAccount().AccountGrade.grade.ToString();
        m_UILabel_CharacterName.text = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().arcaCharacter.name;
        m_UISprite_Character_Current.spriteName = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().GetCharacterSpriteName();
        // Both gauges read the last selected character, so they are refreshed only when characters
        // exist.
        if (PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() > 0)
        {
            setMP(); // 캐릭터 선택시 갱신
            setHuntingPointGauge(); // 캐릭터 선택시 갱신
        }
        for (int i = 0; i < m_CharacterButtons.Length; ++i)
        {
            // Only the last selected slot shows its marker, and ghost users get none.
            if (PAGameDataManager.instance.GetCurrentAccount().IsGhostUser() == false && i == PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacterIdx())
            {
                m_CharacterButtons[i].m_UISprite_Selected.gameObject.SetActive(true);
            }
            else
            {
                m_CharacterButtons[i].m_UISprite_Selected.gameObject.SetActive(false);
            }
        }
    }
    public void SetTotalTam()
    {   
        if(PAGameDataManager.instance.GetCurrentAccount() == null)
        {
            // With no account the label shows 0 rather than a stale total.
            m_UILabel_TAM.text = string.Format("{0}", 0);
            return;
        }

        ulong totalTam = PAGameDataManager.instance.GetCurrentAccount().GetTam();
        m_UILabel_TAM.text = string.Format("{0}", totalTam);
    }
    private void setMP()
    {
		// GHOST User
		if(PAGameDataManager.instance.GetCurrentAccount().IsGhostUser())
		{
			// Ghost users see N/A, an empty gauge and no recharge timer. The bracketed prefix is
			// NGUI colour markup, shared by all these labels.
			m_UILabel_MP.text = "[CD7525]N/A";
			m_UISprite_GaugeMP.width = m_nGaugeMP_MinWidth;
			m_UILabel_MP_RemainTime.text = string.Empty;
			return;
		}
		
        uint uiMaxMP = PAGameDataManager.instance.GetCurrentAccount().AccountGrade.max_mana_point;

        uint uiMP = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().DisplayManaPoint;
        // Mana is shown in units of 10000. With a maximum of 50000 and 25000 current, the gauge
        // maximum is 5 and the display value is 5 * 25000 / 50000 = 2.5, truncated to 2, so the
        // label reads 2/5.
        uint uiMaxGaugeMP = uiMaxMP / 10000;

        uint uiDisplayMP = (uint)((float)uiMaxGaugeMP * (float)uiMP / (float)uiMaxMP);
        m_UILabel_MP.text = string.Format("[CD7525]{0}/{1}", uiDisplayMP, uiMaxGaugeMP);
        // The width uses the truncated display value, so the bar moves in whole units. With
        // MinWidth 10 and MaxWidth 210, 2/5 gives 200 * 0.4 + 10 = 90.
        m_UISprite_GaugeMP.width = (int)( ((float)m_nGaugeMP_MaxWidth - m_nGaugeMP_MinWidth) * ((float)uiDisplayMP / uiMaxGaugeMP)) + m_nGaugeMP_MinWidth;

        uint mpRemainTime = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().RemainSeconds_ChargeManaPoint;
        if (mpRemainTime > 0)
        {
            // Seconds become h:mm:ss. For example, 3725 seconds gives 1 hour, 62 % 60 = 2 minutes
            // and 5 seconds, shown as [+ 1:02:05].
            m_UILabel_MP_RemainTime.text = string.Format("[CD7525][+ {0}:{1:00}:{2:00}]", mpRemainTime / 60 / 60, (mpRemainTime / 60) % 60, mpRemainTime % 60);
        }
        else
        {
            m_UILabel_MP_RemainTime.text = string.Empty;
        }
    }

    private void setHuntingPointGauge()
    {
		// GHOST User
		if(PAGameDataManager.instance.GetCurrentAccount().IsGhostUser())
		{
			m_Label_HuntingPoint.text = "[CD7525]N/A";
			m_UISprite_GaugeHuntingPoint.width = m_nGaugeHuntingPoint_MinWidth;
			m_UISprite_GaugeHuntingPoint_Spark.alpha = 0f;

			return;
		}		
		
        // Only the lowest six digits count, divided by 100, so the value runs from 0 to 9999 and
        // wraps. For example, 2345678 gives 345678 / 100 = 3456, a gauge rate of 0.3456 against
        // the fixed maximum of 10000.
        ulong uiHuntingPoint = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().DisplayHuntingPoint %1000000 / 100;
        ulong uiMaxGaugeHP = 10000;

        float _vRate = (float)uiHuntingPoint / (float)uiMaxGaugeHP;


        m_Label_HuntingPoint.text = string.Format("[CD7525]{0}", uiHuntingPoint);
        m_UISprite_GaugeHuntingPoint.width = (int)(((float)m_nGaugeHuntingPoint_MaxWidth - m_nGaugeHuntingPoint_MinWidth) * _vRate) + m_nGaugeHuntingPoint_MinWidth;

        float interpTime = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().GetInterpTime_HuntingPoint();
        // The spark alpha follows sin(t * PI): 0 at t = 0 and t = 1, and full at t = 0.5.
        m_UISprite_GaugeHuntingPoint_Spark.alpha = Mathf.Sin(interpTime * Mathf.PI);
    }


    /// <summary>
    /// Runs every frame, so TAM, mana and hunting gauges track the account continuously. The calls
    /// in ChangeCurrentPlayer only refresh them at once on a switch.
    /// </summary>
    void Update()
    {      
        if(PAGameDataManager.instance.GetCurrentAccount() == null)
            return;

        SetTotalTam();
        if (PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() > 0 )
        {
            setMP();
            setHuntingPointGauge();
        }
    }

    private void showNoCharacterButtonClickMsg()
    {
        PAGlobalUI.Instance.m_Messagebox.AddLogMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "battle_not_charge"));
    }

    public void ResetQuestSprite()
    {
        if(m_QuestAchievement.IsQuestOn())
        {
            m_UISprite_QuestOn.gameObject.SetActive(true);
            m_UISprite_QuestOff.gameObject.SetActive(false);
        }
        else
        {
            m_UISprite_QuestOn.gameObject.SetActive(false);
            m_UISprite_QuestOff.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Dispatches on the clicked GameObject's name, so the button objects must keep exactly these
    /// names. An unmatched name does nothing.
    /// </summary>
    private void OnButtonClick(GameObject sender)
    {
        if (string.Compare(sender.name, "LMUIButtonImage_User") == 0)
        {
			LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Account);
        }
        else if (string.Compare(sender.name, "LMUIButtonImage_Option") == 0)
        {
            LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Option);
        }
        else if(string.Compare(sender.name, "LMUIButtonImage_Select_0") == 0)
        {
            // 캐릭터 변경
            if(!(PAGameDataManager.instance.GetCurrentAccount().IsGhostUser()) && PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() > 0)
            {
                // Reached only for a non-ghost account with at least one character. Slots 1 and 2
                // use the same test with more than 1 and more than 2 characters.
                LMHBattle.Instance.ChangeCurrentPlayer(0);
            }
			else
			{
				// A ghost account or an empty slot gets a log message and a call to
				// OnCompleteToastMessage instead of a switch.
				showNoCharacterButtonClickMsg();
				LMHBattle.Instance.OnCompleteToastMessage();
			}
        }
        else if (string.Compare(sender.name, "LMUIButtonImage_Select_1") == 0)
        {
            // 캐릭터 변경
            if(!(PAGameDataManager.instance.GetCurrentAccount().IsGhostUser()) && PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() > 1)
            {
                LMHBattle.Instance.ChangeCurrentPlayer(1);
            }
			else
           	{
				showNoCharacterButtonClickMsg();
				LMHBattle.Instance.OnCompleteToastMessage();
			}
        }
        else if (string.Compare(sender.name, "LMUIButtonImage_Select_2") == 0)
        {
            // 캐릭터 변경
            if(!(PAGameDataManager.instance.GetCurrentAccount().IsGhostUser()) && PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() > 2)
            {
                LMHBattle.Instance.ChangeCurrentPlayer(2);
            }
			else
			{
				showNoCharacterButtonClickMsg();
				LMHBattle.Instance.OnCompleteToastMessage();
			}
        }
		else if (string.Compare(sender.name, "LMUIButtonImage_BossMode") == 0)
		{
			// Boss Game 진입
			LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.BossModeReady);
		}
        else if (string.Compare(sender.name, "LMUIButtonImage_Blacksmith") == 0)
        {
            LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Blacksmith);
        }
        else if (string.Compare(sender.name, "LMUIButtonImage_NewBlacksmith") == 0)
        {
            LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.NewBlacksmith);
        }
        else if (string.Compare(sender.name, "LMUIButtonImage_NewSkillBook") == 0)
        {
            LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.NewSkillBook);  
        }
		else if (string.Compare(sender.name, "LMUIButtonImage_GrimReaper") == 0)
		{
            LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.SkillBook);
        }
        else if (string.Compare(sender.name, "LMUIButtonImage_BloodCarnival") == 0)
        {
			// Ghost users cannot enter this mode; they get the wait-for-login log message instead.
			if(PAGameDataManager.instance.GetCurrentAccount().IsGhostUser())
			{
        		PAGlobalUI.Instance.m_Messagebox.AddLogMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "wait_login_message"));
				LMHBattle.Instance.OnCompleteToastMessage();
			}
			else
			{
	            LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.TamGame);
			}
        }
		else if(string.Compare(sender.name, "LMUIButtonImage_LuckyPaper") == 0)
		{
            LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.LuckyPaper);
		}
        else if (string.Compare(sender.name, "LMUIButtonImage_QuestOn") == 0)
        {
            // Opens the quest panel directly, without a game mode change.
            m_QuestAchievement.ShowUI();
            LMHBattle.Instance.OnCompleteToastMessage();
        }        
    }
}
