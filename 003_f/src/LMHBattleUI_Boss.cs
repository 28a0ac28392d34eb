/*
 * Runs the on-screen display of a timed boss battle: HP and time gauges, three skill buttons, a
 * fever gauge, a kill-count mission, a marker pointing at the boss, and running reward counters.
 * StartUI resets all state and plays the start tween. Once OnFinishedStartMission sets
 * m_bMissionPlaying, Update counts the remaining time down each frame, and OnMonsterDead and
 * OnBossDead feed mission progress. A timeout, the last enemy's death or a confirmed quit all lead
 * to showResultWindow. That saves the auto-mode setting, then sends a normal or ghost finish-stage
 * request whose reply fills the inventory, sets m_bInResultMode and opens the reward popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHBattleUI_Boss : MonoBehaviour
{
	public LMUIButtonImage m_Button_Quit;

	public LMUIButtonImage m_LMUIButtonImage_ResultOk;

	public UITweener m_Tween_MissionStart;
	public UITweener m_Tween_MissionClear;
	public UITweener m_Tween_MissionFail;

	public UILabel			m_UILabel_HP;
	public UISprite			m_UISprite_HP;
	/// <summary>
	/// Gauge width is min + (max - min) * HP ratio, so an empty gauge keeps the minimum width.
	/// </summary>
	public int				m_nGaugeHP_MinWidth;
	public int				m_nGaugeHP_MaxWidth;

	public UILabel			m_UILabel_Time;
	public UISprite			m_UISprite_Time;
	public int				m_nGaugeTime_MinWidth;
	public int				m_nGaugeTime_MaxWidth;
	public UISprite			m_UISprite_Time_HurryUp;
	public Color			m_Color_TimeRemain_Normal;
	public Color			m_Color_TimeRemain_HurryUp;

	public UILabel			m_UILabel_Mission;

	public LMHBuffIconManager m_BuffIconManager;

	public GameObject		m_GO_PopUp_Result;

	public GameObject		m_BlackBg;

	public GameObject		m_GO_AutoModeOn;

	public UISprite			m_UISprite_FeverGauge;
	public UISprite			m_UISprite_FeverActivate;
	public GameObject		m_GO_FeverActivation;
	public UITweener		m_Tween_FeverText;

	public AudioClip		m_AudioClip_FeverFull;
	public AudioClip		m_AudioClip_FeverStart;
	public AudioClip		m_AudioClip_MissionMessage;
	public AudioClip		m_AudioClip_DeadCount;
	public AudioClip		m_AudioClip_Heart;

	public GameObject m_GO_LowHP;

	/// <summary>
	/// One entry per skill slot; code indexes m_SkillButtons 0 to 2 directly, so the array needs at
	/// least three entries.
	/// </summary>
	[System.Serializable]
	public class cSkillButton
	{
		public UISprite m_UISprite_Button;
		public UISprite m_UISprite_Select;
		public UISprite m_UISprite_Icon;
		public UILabel m_UILabel_Count;
		public UISprite m_UISprite_CoolTime;

		/// <summary>
		/// Read by OnEndPlayerChaseSkill to choose between white and gray when the selection
		/// highlight is removed.
		/// </summary>
		public bool IsEnabled{get; set;}
	}
	public cSkillButton[]	m_SkillButtons;

	public UISprite			m_UISprite_BossNavi;
	public TweenAlpha		m_TweenAlpha_BossNavi;

	public GameObject		m_GO_PlayerDead;
	public	UILabel			m_UILabel_DeadRespawnTime;

	public	GameObject		m_GO_BattleBG;

	public	GameObject		m_GO_RewardTam;
	public UILabel			m_UILabel_RewardTam;
	public	GameObject		m_GO_RewardCrystal;
	public UILabel			m_UILabel_RewardCrystal;
	public	GameObject		m_GO_RewardItem;
	public UILabel			m_UILabel_RewardItem;

	/// <summary>
	/// Start value of the countdown and the denominator of the time-gauge ratio.
	/// </summary>
	public float			m_fTotalPlayTime = 90;				// 90초로 고정

	public int				m_MinHeightFeverGauge = 6;					// 게이지의 height 최소값, 0일때는 보이진 않을 정도로
	public int				m_MaxHeightFeverGauge = 98;					// 게이지의 height 최대값, 1일때는 꽉차는 정도로

	/// <summary>
	/// Internal character name compared against the names passed to OnMonsterDead; the _TEXT field
	/// holds the display name used only in the mission label.
	/// </summary>
	private string			m_strMissionMonsterName = string.Empty;
	private string			m_steMissionMonsterName_TEXT = string.Empty;
	/// <summary>
	/// Kill target for the mission, set by MakeBattleMission and never below 1.
	/// </summary>
	private int				m_nMissionMonsterMaxCount = 1;

	/// <summary>
	/// Held only in memory here; read and replaced through the two UserSetting accessors.
	/// </summary>
	private uint			m_uiLatestBossStageID = 1;

	/// <summary>
	/// Half-width and half-height of the box, in UI units around the centre, inside which the boss
	/// marker is placed directly; outside it the marker is pinned to the box edge.
	/// </summary>
	private float			m_fBossNaveMaxX = 330;
	private float			m_fBossNaveMaxY = 300;

	/// <summary>
	/// none lets AddFeverGauge fill the gauge; ready plays the activation animation and waits for
	/// the fever button; fever drains the gauge back to none.
	/// </summary>
	enum eFeverState
	{
		none,
		ready,
		fever,
	}
	private bool				m_bScenePlaying = false;
	private float				m_fRemainTime = 0;
	private int					m_nRemainEnemy = 0;


	private bool				m_bMissionPlaying = false;
	private bool				m_bMissionWin = false;

	private bool				m_bInResultMode = false;

	private int					m_nMissionMonsterCount = 0;

	private bool				m_bAutoMode = false;

	private eFeverState			m_FeverState = eFeverState.none;
	private float				m_fFever = 0;						// 0~1 값만 가짐
	/// <summary>
	/// Progress of the ready-state animation, advanced by Update at 1.5 per second.
	/// </summary>
	private float				m_fFeverReadyTime = 0;				// 0~1 값만 가짐
	
	/// <summary>
	/// Last whole-second respawn count that played a sound; -1 makes the first SetPlayerDead call
	/// always play it.
	/// </summary>
	private int					m_nDeadCount = -1;

	private LMHCharacter			m_BossMonster;

	/// <summary>
	/// Target totals; the labels show the _InterpShow values, which move toward these.
	/// </summary>
	private int					m_nRewardTam;
	private int					m_nRewardCrystal;
	private int					m_nRewardItem;

	/// <summary>
	/// Each reward has a timer that counts from 1 down to 0, the value currently shown, and the
	/// value shown when the latest addition began.
	/// </summary>
	private float				m_fRewardTam_InterpTime;
	private int					m_nRewardTam_InterpShow;
	private int					m_nRewardTam_InterpFrom;

	private float				m_fRewardCrystal_InterpTime;
	private int					m_nRewardCrystal_InterpShow;
	private int					m_nRewardCrystal_InterpFrom;

	private float				m_fRewardItem_InterpTime;
	private int					m_nRewardItem_InterpShow;
	private int					m_nRewardItem_InterpFrom;

	/// <summary>
	/// m_bAutoMode must already hold the loaded setting, and the enemy list must be filled, because
	/// both are read here and m_nRemainEnemy is fixed from the list count at this moment.
	/// </summary>
	public void StartUI()
	{
		gameObject.SetActive(true);

		m_Tween_MissionStart.gameObject.SetActive(false);

		m_Tween_MissionClear.gameObject.SetActive(false);
		m_Tween_MissionFail.gameObject.SetActive(false);

		m_bScenePlaying = true;
		// The timer does not run until OnFinishedStartMission; until then Update still refreshes
		// gauges and monsters.
		m_bMissionPlaying = false;

		m_bMissionWin = false;
		m_bInResultMode = false;

		// 스킬 표시
		setPlayerSkillLabel();

		m_bInResultMode = false;

		m_GO_PopUp_Result.SetActive(false);
		m_BlackBg.SetActive(false);

		hideLowHP();

		// fever 게이지
		setFeverGauge(0);
		setFeverState(eFeverState.none);

		// 자동 셋팅
		setAutoMode(m_bAutoMode);

		// battlebg
		m_GO_BattleBG.SetActive(true);

		// Zeroing totals and interpolation state before showRewards makes all three labels read 0
		// at the start.
		m_nRewardTam = 0;
		m_nRewardCrystal = 0;
		m_nRewardItem = 0;

		m_fRewardTam_InterpTime = 0;
		m_nRewardTam_InterpShow = 0;
		m_nRewardTam_InterpFrom = 0;

		m_fRewardCrystal_InterpTime = 0;
		m_nRewardCrystal_InterpShow = 0;
		m_nRewardCrystal_InterpFrom = 0;

		m_fRewardItem_InterpTime = 0;
		m_nRewardItem_InterpShow = 0;
		m_nRewardItem_InterpFrom = 0;

		showRewards();

		// Reset so the first death countdown of this battle plays its tick sound.
		m_nDeadCount = -1;

		//------------------
		m_fRemainTime = m_fTotalPlayTime;
		// Counted down by OnMonsterDead; reaching zero ends the battle.
		m_nRemainEnemy = LMHBattle.Instance.EnemyCharacters.Count; 

		// 지점선언
		showStartMission();

		m_GO_PlayerDead.SetActive(false);
	}

	/// <summary>
	/// Clearing m_bScenePlaying stops all Update work; resetting fever also clears the player's
	/// fever flag.
	/// </summary>
	public void HideUI()
	{
		setFeverGauge(0);
		setFeverState(eFeverState.none);

		// battlebg
		m_GO_BattleBG.SetActive(false);

		m_bScenePlaying = false;
		m_bMissionPlaying = false;

		gameObject.SetActive(false);

		m_BossMonster = null;
		m_UISprite_BossNavi.gameObject.SetActive(false);

		hideLowHP();

		m_GO_PlayerDead.SetActive(false);
	}

	/// <summary>
	/// While the result popup is up the back key acts as its OK button, otherwise as the quit
	/// button; it always reports the key as handled.
	/// </summary>
	public bool OnBackButtonPressed()
	{
		if( m_bInResultMode )
		{
			m_LMUIButtonImage_ResultOk.OnClick();
		}
		else
		{
			m_Button_Quit.OnClick();
		}

		return true;
	}

////////////////////////////////////////////////////////
///	skill button 컨트롤
////////////////////////////////////////////////////////
	public void playerUseSkill(int nSkillIdx)
	{
		// Empty slots and skills still cooling down are ignored; otherwise the controller receives
		// the command and does the actual skill use.
		if( LMHBattle.Instance.GetBossModePlayer().GetSkill(nSkillIdx).GetSkillData() == null )
			return;

		if( LMHBattle.Instance.GetBossModePlayer().GetSkill(nSkillIdx).GetCoolTime() > 0)
			return;

		LMHBattle.Instance.GetBossModePlayer().GetController().CommandUseSkill(nSkillIdx);
		
	}

////////////////////////////////////////////////////////
///	boss monster 세팅
////////////////////////////////////////////////////////
	public void SetBossMonster(LMHCharacter bossMonster)
	{
		// Once a boss is set, processBossNavi tracks it every frame until OnBossDead or HideUI
		// clears it.
		m_BossMonster = bossMonster;
		m_UISprite_BossNavi.gameObject.SetActive(true);
	}

////////////////////////////////////////////////////////
///	skill button 초기화
////////////////////////////////////////////////////////
	private void setPlayerSkillLabel()
	{
		// Fixed at three slots; each skill is reset and its button enabled, and slots without
		// skill data hide icon, count and cooldown overlay. A skill with group id 12 and level 3
		// shows sprite "skill_12" and label "3".
		for (int i = 0; i < 3; i++)
		{
			LMHBattle.Instance.GetBossModePlayer().GetSkill(i).ResetSkill();
			EnableSkillButton(i);

			if( LMHBattle.Instance.GetBossModePlayer().GetSkill(i).GetSkillData() == null )
			{
				m_SkillButtons[i].m_UISprite_Icon.gameObject.SetActive(false);
				m_SkillButtons[i].m_UILabel_Count.gameObject.SetActive(false);
				m_SkillButtons[i].m_UISprite_CoolTime.gameObject.SetActive(false);
				continue;
			}

			LMHDataTable_Skill.LMHSkillData skillData = LMHBattle.Instance.GetBossModePlayer().GetSkill(i).GetSkillData();
			
			m_SkillButtons[i].m_UISprite_Icon.gameObject.SetActive(true);
			m_SkillButtons[i].m_UILabel_Count.gameObject.SetActive(true);
			m_SkillButtons[i].m_UISprite_CoolTime.gameObject.SetActive(true);

			m_SkillButtons[i].m_UISprite_Icon.spriteName = string.Format("skill_{0}", skillData.m_GROUP_ID);
			m_SkillButtons[i].m_UILabel_Count.text = skillData.m_LEVEL.ToString();
		}
	}

////////////////////////////////////////////////////////
///	player 체력 세팅
////////////////////////////////////////////////////////
	public void SetPlayerHP( int nHP, int nMaxHP )
	{
		m_UILabel_HP.text = string.Format( "{0} / {1}", nHP, nMaxHP );

		// Example: min 10, max 210, HP 50 of 200 gives 200 * 0.25 + 10 = 60.
		m_UISprite_HP.width = (int)((m_nGaugeHP_MaxWidth - m_nGaugeHP_MinWidth) * ((float)nHP/(float)nMaxHP)) + m_nGaugeHP_MinWidth;

		if (m_bMissionPlaying)
		{
			// The warning shows only during the mission, below 20% but above 0; with max 200, HP
			// 39 shows it and HP 40 hides it.
			if (nHP < nMaxHP * 0.2f && nHP > 0)
			{
				showLowHP();
			}
			else
			{
				if (m_GO_LowHP.activeSelf) hideLowHP();
			}
		}
	}

	/// <summary>
	/// Keeps the heartbeat effect looping: it restarts the child tween and registers itself as a
	/// one-shot finish callback, so each cycle re-arms the next and plays the heart sound. The loop
	/// ends once the object is inactive.
	/// </summary>
	public void OnTweenCompleteLowHP()
	{
		if (!m_GO_LowHP.activeSelf)
		{
			return;
		}
		UITweener tweener = m_GO_LowHP.GetComponentInChildren<UITweener>();

		if (tweener != null)
		{
			tweener.ResetToBeginning();
			tweener.PlayForward();

			EventDelegate.Add(tweener.onFinished, OnTweenCompleteLowHP, true);

			PASoundManager.Instance.PlayAuioClip_NoDucking(m_AudioClip_Heart);
		}
	}

	/// <summary>
	/// Only the first activation starts the loop and the ducking, so repeated low-HP updates do not
	/// stack callbacks.
	/// </summary>
	private void showLowHP()
	{
		if (!m_GO_LowHP.activeSelf)
		{
			m_GO_LowHP.SetActive(true);

			OnTweenCompleteLowHP();

			PASoundManager.Instance.StartDucking_Heart();
		}
	}

	/// <summary>
	/// Disabling the tween stops further finish callbacks, and FinishDucking_Heart pairs with the
	/// StartDucking_Heart in showLowHP.
	/// </summary>
	private void hideLowHP()
	{
		if (m_GO_LowHP.activeSelf)
		{
			UITweener tweener = m_GO_LowHP.GetComponentInChildren<UITweener>();

			if( tweener != null )
			{
				tweener.enabled = false;
			}

			m_GO_LowHP.SetActive(false);

			PASoundManager.Instance.FinishDucking_Heart();
		}
	}
////////////////////////////////////////////////////////
///	남은시간 세팅
////////////////////////////////////////////////////////
	private void setRemainTime()
	{
		// Example: 75.37 seconds gives 1 min, 15 s and 37 hundredths, shown as "01:15"; at 12.5
		// seconds the label becomes the small-text form with 00, 12 and 50.
		int nMin = (int)(m_fRemainTime/60);
		int nSec = (int)(m_fRemainTime - nMin*60);
		int nMsec = (int)((m_fRemainTime - (int)m_fRemainTime) * 100);

		if( m_fRemainTime > 20 )
		{
			m_UILabel_Time.text = string.Format( "{0:00}:{1:00}", nMin, nSec );
		}
		else
		{
			m_UILabel_Time.text = string.Format( "<size=14>{0:00}:</size>{1:00}<size=14>:{2:00}</size>", nMin, nSec, nMsec );
		}

		// At 45 of 90 seconds the ratio is 0.5, so the bar sits halfway between its min and max
		// widths.
		float fRatio = m_fRemainTime / m_fTotalPlayTime;
		m_UISprite_Time.width = (int)((m_nGaugeTime_MaxWidth - m_nGaugeTime_MinWidth) * (fRatio)) + m_nGaugeTime_MinWidth;

		if( m_fRemainTime > 20 )
		{
			m_UISprite_Time_HurryUp.gameObject.SetActive( false );
			m_UILabel_Time.color = m_Color_TimeRemain_Normal;
		}
		else
		{
			m_UISprite_Time_HurryUp.gameObject.SetActive( true );
			m_UILabel_Time.color = m_Color_TimeRemain_HurryUp;
		}
	}

	/// <summary>
	/// Only stores the value; it is applied to the controller and indicator by setAutoMode at the
	/// next StartUI.
	/// </summary>
	public void OnAutoModeUserSettingLoaded(bool bAutoMode)
	{
		m_bAutoMode = bAutoMode;
	}

	private void toggleAutoMode()
	{
		setAutoMode(!m_bAutoMode);
	}

	/// <summary>
	/// The flag set here is also what showResultWindow saves to the server.
	/// </summary>
	private void setAutoMode(bool bAutoMode)
	{
		m_bAutoMode = bAutoMode;

		LMHBattle.Instance.GetBossModePlayer().GetController().SetAutoMode( bAutoMode );

		if( bAutoMode == true )
		{
			m_GO_AutoModeOn.SetActive( true );
		}
		else
		{
			m_GO_AutoModeOn.SetActive( false );
		}
	}

	public uint GetLatestBossStageUserSetting()
	{
		return m_uiLatestBossStageID;
	}

	public void ChangeLatestBossStageUserSetting(uint uiLatestBossStageID)
	{
		m_uiLatestBossStageID = uiLatestBossStageID;
	}

	public bool IsMissionPlaying()
	{
		return m_bMissionPlaying;
	}


////////////////////////////////////////////////////////
///	Fever 설정
////////////////////////////////////////////////////////
	private void setFeverState( eFeverState feverState )
	{
		// Each state sets the gauge, the activation visuals, the text tween and the player's fever
		// flag together; ready also restarts the activation animation timer read by Update.
		m_FeverState = feverState;

		switch( m_FeverState )
		{
		case eFeverState.none:
			setFeverGauge(0);

			m_UISprite_FeverActivate.gameObject.SetActive( false );
			m_GO_FeverActivation.SetActive( false );
			m_Tween_FeverText.gameObject.SetActive( false );

			LMHBattle.Instance.GetBossModePlayer().CharacterStatus.SetFever( false );
			break;
			
		case eFeverState.ready:
			setFeverGauge(0);

			m_UISprite_FeverActivate.gameObject.SetActive( true );
			m_UISprite_FeverActivate.spriteName = string.Empty;
			m_GO_FeverActivation.SetActive( false );
			m_Tween_FeverText.gameObject.SetActive( false );

			LMHBattle.Instance.GetBossModePlayer().CharacterStatus.SetFever( false );

			m_fFeverReadyTime = 0;

			PASoundManager.Instance.PlayAuioClip( m_AudioClip_FeverFull );
			break;
			
		case eFeverState.fever:
			setFeverGauge(1);

			m_UISprite_FeverActivate.gameObject.SetActive( false );
			m_GO_FeverActivation.SetActive( false );
			m_Tween_FeverText.gameObject.SetActive( true );
			m_Tween_FeverText.ResetToBeginning();
			m_Tween_FeverText.PlayForward();

			LMHBattle.Instance.GetBossModePlayer().CharacterStatus.SetFever( true );

			PASoundManager.Instance.PlayAuioClip( m_AudioClip_FeverStart );
			break;
		}
	}


	/// <summary>
	/// With the default 6 and 98, a value of 0.5 gives a height of 6 + 46 = 52.
	/// </summary>
	private void setFeverGauge(float fFever)
	{
		m_fFever = fFever;
		m_UISprite_FeverGauge.height = m_MinHeightFeverGauge + (int)((m_MaxHeightFeverGauge - m_MinHeightFeverGauge) * m_fFever);
	}

	/// <summary>
	/// Ignored while ready or in fever. Example: 0.9 + 0.2 = 1.1 is clamped to 1 and switches to
	/// ready; that state change resets the gauge to 0, which the final call then redraws.
	/// </summary>
	public void AddFeverGauge( float fAddFever )
	{
		if( m_FeverState != eFeverState.none )
			return;

		m_fFever += fAddFever;

		if( m_fFever >= 1.0f )
		{
			m_fFever = 1;
			setFeverState( eFeverState.ready );
		}

		setFeverGauge( m_fFever );
	}

	/// <summary>
	/// Fever starts only from ready and only while the player is alive; the activation animation
	/// need not have finished.
	/// </summary>
	private void onFeverButtonClick()
	{
		if (LMHBattle.Instance.GetBossModePlayer().IsDead())
			return;

		if( m_FeverState == eFeverState.ready )
		{
			setFeverState( eFeverState.fever );
		}
	}

	/// <summary>
	/// Highlights the slot while a chase skill is active.
	/// </summary>
	public void OnBeginPlayerChaseSkill(int nSkillIdx)
	{
		m_SkillButtons[nSkillIdx].m_UISprite_Button.color = Color.white;
		m_SkillButtons[nSkillIdx].m_UISprite_Select.alpha = 1;
	}

	/// <summary>
	/// Drops the highlight and restores white or gray according to the slot's enabled flag.
	/// </summary>
	public void OnEndPlayerChaseSkill(int nSkillIdx)
	{
		m_SkillButtons[nSkillIdx].m_UISprite_Select.alpha = 0;
		if (m_SkillButtons[nSkillIdx].IsEnabled)
		{
			m_SkillButtons[nSkillIdx].m_UISprite_Button.color = Color.white;
			return;
		}
		m_SkillButtons[nSkillIdx].m_UISprite_Button.color = Color.gray;
	}

	public void DisableSkillButton(int nSkillIdx)
	{
		// Indices 3 and above are ignored.
		if( nSkillIdx >= 3 )
			return;
		
		m_SkillButtons[nSkillIdx].IsEnabled = false;
		m_SkillButtons[nSkillIdx].m_UISprite_Button.color = Color.gray;
		m_SkillButtons[nSkillIdx].m_UISprite_Select.alpha = 0;
	}

	public void EnableSkillButton(int nSkillIdx)
	{
		if( nSkillIdx >= 3 )
			return;

		m_SkillButtons[nSkillIdx].IsEnabled = true;
		m_SkillButtons[nSkillIdx].m_UISprite_Button.color = Color.white;
		m_SkillButtons[nSkillIdx].m_UISprite_Select.alpha = 0;
	}

	/// <summary>
	/// Dispatch is by the clicked object's name, so button objects must carry exactly these names;
	/// unknown names do nothing.
	/// </summary>
	private void OnButtonClick( GameObject sender )
	{
		switch(sender.name)
		{
		case "skill_0":
			{
				playerUseSkill( 0 );
			}
			break;
		case "skill_1":
			{
				playerUseSkill( 1 );
			}
			break;
		case "skill_2":
			{
				playerUseSkill( 2 );
			}
			break;
		case "autoMode":
			{
				toggleAutoMode();
			}
			break;
		case "changeTarget":
			{
				LMHBattle.Instance.GetBossModePlayer().GetController().ChangeTarget();
			}
			break;
		case "fever":
			{
				onFeverButtonClick();
			}
			break;
		case "quit":
			{
				onQuitButtonClick();
			}
			break;
		case "GoToBattle":
			{
				// The black background from the result popup is hidden before switching game mode.
				m_BlackBg.SetActive(false);
				LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Battle_Normal);
			}
			break;
		case "Replay":
			{
				m_BlackBg.SetActive(false);
				// The boss-ready screen is prepared for a replay before the mode switch that shows
				// it.
				LMHSubSceneGameUI.Instance.m_BossModeReady.DoReplayBoss();
				
				LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.BossModeReady);
			}
			break;
		case "make_stun":
			{
				debugMakeStunToPlayer();
			}
			break;
		case "catch_effect_0":
			break;
		case "catch_effect_1":
			break;
		case "catch_effect_2":
			LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Battle_Normal);
			break;

		}
	}

	/// <summary>
	/// Applies a stun with probability 1 and timer 10 to the player through a buff-only skill
	/// instance; reached from the "make_stun" button.
	/// </summary>
	private void debugMakeStunToPlayer()
	{
		LMHSkillInstance_BuffOnly buffOnlyInstance = new LMHSkillInstance_BuffOnly();
		LMHDataDefine.cConditionData conditionData = new LMHDataDefine.cConditionData();

		conditionData.m_CONDITION = LMHDataDefine.eCondition.Stun;
		conditionData.m_CONDITION_PROB = 1;
		conditionData.m_CONDITION_VALUE = 0;
		conditionData.m_TIMER = 10;

		buffOnlyInstance.StartSkillInstant(LMHBattle.Instance.GetBossModePlayer(), conditionData, 29);
	}

	void Update()
	{
		if( m_bScenePlaying == false )
			return;

		// Each frame, monsters that have come within range around the player are reactivated.
		checkShowMonster();

		processBossNavi();

		for (int i = 0; i < 3; i++)
		{
			m_SkillButtons[i].m_UISprite_CoolTime.fillAmount = LMHBattle.Instance.GetBossModePlayer().GetSkill(i).GetCoolTimeRatio();
		}

		if( m_bMissionPlaying )
		{
			// Time runs only during the mission. At zero a won mission opens the result window
			// directly, while a lost one plays the fail tween, whose end handler opens it.
			m_fRemainTime -= Time.deltaTime;

			if( m_fRemainTime < 0 )
			{
				m_fRemainTime = 0;

				m_bMissionPlaying = false;

				if( m_bMissionWin )
				{
					showResultWindow();
				}
				else
				{
					showMissionFail();
				}
			}
		}

		// 남은시간 세팅
		setRemainTime();

		// Reward text 갱신
		onTickReward();

		// fever
		if( m_FeverState == eFeverState.fever )
		{
			// Draining at 0.1 per second, a full gauge lasts 10 seconds before returning to none.
			m_fFever -= Time.deltaTime * 0.1f;

			if( m_fFever <= 0 )
			{
				m_fFever = 0;
				setFeverState( eFeverState.none );
			}

			setFeverGauge(m_fFever);
		}
		else if( m_FeverState == eFeverState.ready )
		{
			if( m_fFeverReadyTime < 1.0f )
			{
				// At 1.5 per second the ready animation takes about 0.67 s; frame index is ready
				// time * 6, so 0.4 shows "feverActivateReady2". Passing 1 swaps the sprite for the
				// activation object.
				m_fFeverReadyTime += Time.deltaTime * 1.5f;

				if( m_fFeverReadyTime > 1.0f )
				{
					m_fFeverReadyTime = 1.0f;
					m_UISprite_FeverActivate.gameObject.SetActive( false );
					m_GO_FeverActivation.SetActive( true );
				}
				else
				{
					int nRatio = (int)(m_fFeverReadyTime * 6);
					if( nRatio >= 6 ) nRatio = 5;

					m_UISprite_FeverActivate.spriteName = "feverActivateReady" + nRatio.ToString();
				}
			}
		}

	}

	/// <summary>
	/// The mission message sound plays twice, the second time 1.5 s later.
	/// </summary>
	private void showStartMission()
	{
		m_Tween_MissionStart.gameObject.SetActive( true );
		m_Tween_MissionStart.ResetToBeginning();
		m_Tween_MissionStart.PlayForward();

		PASoundManager.Instance.PlayAuioClip(m_AudioClip_MissionMessage);
		PASoundManager.Instance.PlayAuioClipDelay(m_AudioClip_MissionMessage, 1.5f);
	}

	/// <summary>
	/// Starts the countdown and lets the mission accept kills and wins.
	/// </summary>
	public void OnFinishedStartMission()
	{
		m_bMissionPlaying = true;
		m_Tween_MissionStart.gameObject.SetActive( false );
	}

	/// <summary>
	/// A boss death during the mission only marks it won and plays the clear tween; the battle
	/// continues until the timer or the enemy count ends it.
	/// </summary>
	public void OnBossDead()
	{
		m_BossMonster = null;
		m_UISprite_BossNavi.gameObject.SetActive(false);

		if( m_bMissionPlaying )
		{
			m_bMissionWin = true;

			// 임무 클리어
			showMissionClear();
		}
	}

	/// <summary>
	/// The offset from player to boss is converted to marker units: y is scaled by the map aspect
	/// ratio, lifted by the boss body height and scaled by 1.5. Inside the box the marker sits
	/// there with alpha starting at 0.2. Outside it is pinned to the box edge along the same
	/// direction with alpha 0.8.
	/// </summary>
	private void processBossNavi()
	{
		if (m_BossMonster == null)
			return;

		Vector3 bossMonsterPos = m_BossMonster.GetPosition();
		bossMonsterPos.y *= LMHBattle.m_fMapAspectRatio;
		bossMonsterPos.y += m_BossMonster.GetAnimation().GetBodyPos();

		Vector3 vecPlayer = LMHBattle.Instance.GetBossModePlayer().GetPosition();
		vecPlayer.y *= LMHBattle.m_fMapAspectRatio;
		bossMonsterPos -= vecPlayer;
		bossMonsterPos *= 1.5f;

		if( bossMonsterPos.x <= m_fBossNaveMaxX && bossMonsterPos.x >= -m_fBossNaveMaxX &&
			bossMonsterPos.y <= m_fBossNaveMaxY && bossMonsterPos.y >= -m_fBossNaveMaxY )
		{
			m_UISprite_BossNavi.transform.localPosition = bossMonsterPos;
			m_TweenAlpha_BossNavi.from = 0.2f;
			return;
		}

		// The corner angles split directions into bottom, right, top and left sides; the else
		// branch covers the left. Example: offset (660, 150) has angle about 0.22, below the
		// corner angle of about 0.74, so it lands on the right edge at (330, 75).
		float fMonsterAngle = Mathf.Atan2( bossMonsterPos.y, bossMonsterPos.x );
		float fEdgeAngleTopRight = Mathf.Atan2( m_fBossNaveMaxY, m_fBossNaveMaxX );
		float fEdgeAngleTopLeft = Mathf.PI - fEdgeAngleTopRight;
		float fEdgeAngleBottomRight = -fEdgeAngleTopRight;
		float fEdgeAngleBottomLeft = -fEdgeAngleTopLeft;

		if( fMonsterAngle >= fEdgeAngleBottomLeft && fMonsterAngle < fEdgeAngleBottomRight )
		{
			bossMonsterPos.x = bossMonsterPos.x * (-m_fBossNaveMaxY / bossMonsterPos.y);
			bossMonsterPos.y = -m_fBossNaveMaxY;
		}
		else if( fMonsterAngle >= fEdgeAngleBottomRight && fMonsterAngle < fEdgeAngleTopRight )
		{
			bossMonsterPos.y = bossMonsterPos.y * (m_fBossNaveMaxX  /  bossMonsterPos.x);
			bossMonsterPos.x = m_fBossNaveMaxX;
		}
		else if( fMonsterAngle >= fEdgeAngleTopRight && fMonsterAngle < fEdgeAngleTopLeft )
		{
			bossMonsterPos.x = bossMonsterPos.x * (m_fBossNaveMaxY / bossMonsterPos.y );
			bossMonsterPos.y = m_fBossNaveMaxY;
		}
		else
		{
			bossMonsterPos.y = bossMonsterPos.y * (-m_fBossNaveMaxX / bossMonsterPos.x);
			bossMonsterPos.x = -m_fBossNaveMaxX;
		}

		m_UISprite_BossNavi.transform.localPosition = bossMonsterPos;
		m_TweenAlpha_BossNavi.from = 0.8f;
	}

	/// <summary>
	/// Plays the clear tween and message sound; it does not stop the mission.
	/// </summary>
	private void showMissionClear()
	{
		m_Tween_MissionClear.gameObject.SetActive( true );
		m_Tween_MissionClear.ResetToBeginning();
		m_Tween_MissionClear.PlayForward();


		PASoundManager.Instance.PlayAuioClip(m_AudioClip_MissionMessage);
		PASoundManager.Instance.PlayAuioClipDelay(m_AudioClip_MissionMessage, 1.5f);
	}

	public void OnFinishedMissionClear()
	{
		m_Tween_MissionClear.gameObject.SetActive( false );
	}

	private void showMissionFail()
	{
		// Also clears the flags so the mission cannot be won after the fail tween starts.
		m_bMissionPlaying = false;
		m_bMissionWin = false;

		m_Tween_MissionFail.gameObject.SetActive( true );
		m_Tween_MissionFail.ResetToBeginning();
		m_Tween_MissionFail.PlayForward();
		
		PASoundManager.Instance.PlayAuioClip(m_AudioClip_MissionMessage);
		PASoundManager.Instance.PlayAuioClipDelay(m_AudioClip_MissionMessage, 1.5f);

	}

	/// <summary>
	/// The fail tween's end leads into the result window.
	/// </summary>
	public void OnFinishedMissionFail()
	{
		m_Tween_MissionFail.gameObject.SetActive( false );

		showResultWindow();
	}

	/// <summary>
	/// The message depends on outcome: not won gives the fail text, won without reaching the kill
	/// target gives the retry text, otherwise the clear text. OK calls showResultWindow; Cancel has
	/// no handler.
	/// </summary>
	private void onQuitButtonClick()
	{
		string	strMsg;

		if( m_bMissionWin == false )
		{
			strMsg = PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "TXT_BOSSMODE_WINDOW_QUIT_FAIL");
		}
		else if( m_nMissionMonsterCount < m_nMissionMonsterMaxCount )
		{
			strMsg = PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "TXT_BOSSMODE_WINDOW_QUIT_CLEAR_RETRY");
		}
		else
		{
			strMsg = PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "TXT_BOSSMODE_WINDOW_QUIT_CLEAR");
		}

		PAGlobalUI.Instance.m_Messagebox.ShowMessageBox();
		PAGlobalUI.Instance.m_Messagebox.SetMessage(strMsg);
		PAGlobalUI.Instance.m_Messagebox.SetTwoButtonMode(PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "TXT_BUTTON_TEXT_CANCEL" ),
			PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "TXT_BUTTON_TEXT_OK" ), null, showResultWindow);
	}

	/// <summary>
	/// Stops the mission and removes the low-HP effect, then saves auto mode first; the save's
	/// completion sends the finish-stage request.
	/// </summary>
	private void showResultWindow()
	{
		PAGlobalUI.Instance.CloseAllMessageBox();

		m_bMissionPlaying = false;

		hideLowHP();		

		PANetwork.Instance.GetUserSettingNetwork().DoRequestSaveUserSetting_AutoMode( m_bAutoMode, OnSaveUserSettingComplete );
	}

	private void OnSaveUserSettingComplete()
	{
		// Ghost accounts use a separate finish request and reply handler.
		if( PAGameDataManager.instance.GetCurrentAccount().IsGhostUser() == false )
		{
			PANetwork.Instance.GetBossStageNetwork().DoRequestFinishBossStage( m_bMissionWin, OnFinishBossStageComplete);
		}
		else
		{
			PANetwork.Instance.GetBossStageNetwork().DoRequestGhostFinishBossStage( m_bMissionWin, OnGhostFinishBossStageComplete);
		}
	}

	/// <summary>
	/// Applies the reply: hunting points, account grade, each item by inventory type, and the
	/// crystal total only when the reply specifies it. Result mode then switches the back key to
	/// the OK button before the popup opens.
	/// </summary>
	private void OnFinishBossStageComplete(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET ackPacket)
	{
		LMHBattle.Instance.AddAdditionalHuntingPoint(ackPacket.reward.hunting_point);
		LMHBattle.Instance.ResetAccountGrade(ackPacket.account_grade);

		Debug.Log( "[Response Finish Boss Stage] ack_packet.result = " + ackPacket.result );
		Debug.Log( "[Response Finish Boss Stage] ack_packet.reward.account_exp = " + ackPacket.reward.account_exp );
		Debug.Log( "[Response Finish Boss Stage] ack_packet.reward.hunting_point = " + ackPacket.reward.hunting_point );
		Debug.Log( "[Response Finish Boss Stage] ack_packet.reward.crystal = " + ackPacket.reward.crystal );
		Debug.Log( "[Response Finish Boss Stage] ack_packet.reward.bonus_crystal = " + ackPacket.reward.bonus_crystal );

		int ttt = 0;
		foreach( dranotra.ItemInfo item in ackPacket.reward.item )
		{
			Debug.Log( "[Response Finish Boss Stage] ack_packet.reward.item[" + ttt.ToString() + "] name_id = " + item.name_id.ToString() + ", amount = " + item.amount );
			ttt++;

			if( item.inventory_type == dranotra.ItemInfo.eInventoryType.INVEN_EQUIPMENT )
			{
				PAGameDataManager.instance.GetCurrentAccount().AccountInventory.AddItem( item );
			}
			else
			{
				PAGameDataManager.instance.GetCurrentAccount().AccountInventory.ChangeSupplyItemData_AddAmount( item );
			}
		}

		if( ackPacket.crystalsSpecified )
		{
			PAGameDataManager.instance.GetCurrentAccount().SetAccountCrystal( ackPacket.crystals );
		}

		m_bInResultMode = true;

		showPopUpResult( ackPacket.reward.hunting_point, ackPacket.reward.account_exp, ackPacket.reward.crystal, ackPacket.reward.bonus_crystal, ackPacket.reward.item );
	}

	/// <summary>
	/// Same as the normal handler except that no hunting points are added.
	/// </summary>
	private void OnGhostFinishBossStageComplete(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET ackPacket)
	{
		LMHBattle.Instance.ResetAccountGrade(ackPacket.account_grade);

		Debug.Log( "[Ghost Response Finish Boss Stage] ack_packet.result = " + ackPacket.result );
		Debug.Log( "[Ghost Response Finish Boss Stage] ack_packet.reward.account_exp = " + ackPacket.reward.account_exp );
		Debug.Log( "[Ghost Response Finish Boss Stage] ack_packet.reward.hunting_point = " + ackPacket.reward.hunting_point );
		Debug.Log( "[Ghost Response Finish Boss Stage] ack_packet.reward.crystal = " + ackPacket.reward.crystal );
		Debug.Log( "[Ghost Response Finish Boss Stage] ack_packet.reward.bonus_crystal = " + ackPacket.reward.bonus_crystal );

		int ttt = 0;
		foreach( dranotra.ItemInfo item in ackPacket.reward.item )
		{
			Debug.Log( "[Ghost Response Finish Boss Stage] ack_packet.reward.item[" + ttt.ToString() + "] name_id = " + item.name_id.ToString() + ", amount = " + item.amount );
			ttt++;

			if( item.inventory_type == dranotra.ItemInfo.eInventoryType.INVEN_EQUIPMENT )
			{
				PAGameDataManager.instance.GetCurrentAccount().AccountInventory.AddItem( item );

				if( item.option_codeSpecified == true )
				{
					Debug.Log( "  ack_packet.reward.item[" + ttt.ToString() + "] option_code = " + item.option_code.ToString() );
				}
				if( item.option_valueSpecified == true )
				{
					Debug.Log( "  ack_packet.reward.item[" + ttt.ToString() + "] option_value = " + item.option_value.ToString() );
				}
			}
			else
			{
				PAGameDataManager.instance.GetCurrentAccount().AccountInventory.ChangeSupplyItemData_AddAmount( item );
			}
		}
		
		if( ackPacket.crystalsSpecified )
		{
			PAGameDataManager.instance.GetCurrentAccount().SetAccountCrystal( ackPacket.crystals );
		}
		
		m_bInResultMode = true;

		showPopUpResult( ackPacket.reward.hunting_point, ackPacket.reward.account_exp, ackPacket.reward.crystal, ackPacket.reward.bonus_crystal, ackPacket.reward.item );
	}


	/// <summary>
	/// Opens the popup with nNum items: the first three are fixed, and the rest get a random
	/// name_id from 1 to 8. No network call is made and result mode is not set.
	/// </summary>
	public void ShowTestResult(int nNum)
	{
		var resultItemList = new List<dranotra.ItemInfo>();
		dranotra.ItemInfo item;

		if( nNum > 0 )
		{
			item = new dranotra.ItemInfo();
			item.name_id = 10000;
			item.amount = 5;
			resultItemList.Add( item );
		}
		if( nNum > 1 )
		{
			item = new dranotra.ItemInfo();
			item.name_id = 10002;
			item.amount = 9;
			resultItemList.Add( item );
		}
		if( nNum > 2 )
		{
			item = new dranotra.ItemInfo();
			item.name_id = 20000;
			item.amount = 32;
			resultItemList.Add( item );
		}
		
		for (int i = 3; i < nNum; i++)
		{
			item = new dranotra.ItemInfo();
			item.name_id = (uint)Random.Range(1, 9);
			item.amount = 1;
			resultItemList.Add(item);
		}

		showPopUpResult(99999, 99999, 99999, 99999, resultItemList);
	}

	/// <summary>
	/// The amount passed as tam is divided by 100 with integer division, so 99999 becomes 999;
	/// showEmitter runs when the reward popup invokes its callback.
	/// </summary>
	private void showPopUpResult(ulong tam, ulong exp, ulong crystal, ulong bonusCrystal, List<dranotra.ItemInfo> itemList)
	{
		// 계속되는 토스트 풀메시지를 캔슬한다.
		LMHBattle.Instance.OnCompleteToastMessage();

		// lowhp 이펙트 종료
		hideLowHP();

		// player dead
		m_GO_PlayerDead.SetActive(false);

		// blackbg on
		m_BlackBg.SetActive(true);

		// result popup
		LMHBattleUI_BattleReward battleReward = m_GO_PopUp_Result.gameObject.GetComponent<LMHBattleUI_BattleReward>();
		if (battleReward != null)
		{
			battleReward.Initialize(tam / 100, exp, crystal, bonusCrystal, itemList, showEmitter );
		}
	}

	/// <summary>
	/// A win adds the emitter effect and the Success1 music; otherwise Success2 plays.
	/// </summary>
	private void showEmitter()
	{
		// emitter player
		if( m_bMissionWin == true )
		{
			LMHBattle.Instance.MakeNewEmitter2();

			PASoundManager.Instance.ChangeBgm( PASoundManager.eBgmType.Success1 );
		}
		else
		{
			PASoundManager.Instance.ChangeBgm( PASoundManager.eBgmType.Success2 );
		}
	}

	/// <summary>
	/// The test area is 800 wide and 1700 tall, centred on the player; only the tested position's y
	/// is scaled by the map aspect ratio. With the player at the origin, x = 450 is outside.
	/// </summary>
	private bool isInScreen(Vector3 vecPlayer, Vector3 vecPos)
	{
		vecPos.y *= LMHBattle.m_fMapAspectRatio;

		Rect rectCheckWindow = new Rect( vecPlayer.x-400, vecPlayer.y-850, 800, 1700 );

		if( rectCheckWindow.Contains(vecPos) )
			return true;

		return false;
	}

	/// <summary>
	/// Unlike checkShowMonster, this both shows monsters in range and hides those out of range.
	/// </summary>
	public void ShowAndHideMonsters()
	{
		Vector3 vecPlayer = LMHBattle.Instance.GetBossModePlayer().GetPosition();

		foreach( LMHCharacter monsterCharacter in LMHBattle.Instance.EnemyCharacters )
		{
			if( isInScreen( vecPlayer, monsterCharacter.GetPosition() ) )
			{
				monsterCharacter.gameObject.SetActive(true);
			}
			else
			{
				monsterCharacter.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Only activates monsters; it never hides one that leaves the area.
	/// </summary>
	private void checkShowMonster()
	{
		Vector3 vecPlayer = LMHBattle.Instance.GetBossModePlayer().GetPosition();

		foreach( LMHCharacter monsterCharacter in LMHBattle.Instance.EnemyCharacters )
		{
			if( monsterCharacter.gameObject.activeSelf == false )
			{
				if( isInScreen( vecPlayer, monsterCharacter.GetPosition() ) )
				{
					monsterCharacter.gameObject.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Requires at least one enemy. With n monsters sharing the chosen name, the target is random
	/// from floor(n*0.5) to floor(n*0.75) inclusive, at least 1. n = 8 gives 4 to 6; n = 1 gives 0,
	/// raised to 1.
	/// </summary>
	public void MakeBattleMission()
	{
		// 등장 몬스터중에서 임무 몬스터를 선정
		LMHCharacter missionMonster = LMHBattle.Instance.EnemyCharacters[Random.Range(0, LMHBattle.Instance.EnemyCharacters.Count)];
		int			nMissionMonsterMaxCount = 0;

		// 이름선정
		m_strMissionMonsterName = missionMonster.m_CharacterName;
		m_steMissionMonsterName_TEXT = missionMonster.CharacterStatus.EnemyData.GetNameText();

		// 몬스터수 세기
		for( int i=0; i<LMHBattle.Instance.EnemyCharacters.Count; i++ )
		{
			if( LMHBattle.Instance.EnemyCharacters[i].m_CharacterName == m_strMissionMonsterName )
			{
				nMissionMonsterMaxCount++;
			}
		}
		Debug.Log( string.Format( "Number of monsters are {0}, 1/5 is {1} and 1/2 is {2}", nMissionMonsterMaxCount, (int)(nMissionMonsterMaxCount/5), (int)(nMissionMonsterMaxCount/2) ) );

		// 임무수 선정
		m_nMissionMonsterMaxCount = Random.Range( (int)(nMissionMonsterMaxCount*0.5f), (int)(nMissionMonsterMaxCount*0.75f) + 1 );
		if( m_nMissionMonsterMaxCount < 1 ) m_nMissionMonsterMaxCount = 1;
		m_nMissionMonsterCount = 0;

		// Text 세팅
		setMissionText();
	}

	/// <summary>
	/// Ignored outside the mission. Matching kills count only up to the target, but every death
	/// lowers the remaining-enemy count, and the last one opens the result window.
	/// </summary>
	public void OnMonsterDead( string strMonsterName )
	{
		if( m_bMissionPlaying == false )
			return;
		
		if( m_nMissionMonsterCount < m_nMissionMonsterMaxCount )
		{
			if( m_strMissionMonsterName == strMonsterName )
			{
				addMissionMonsterCount();
			}
		}

		m_nRemainEnemy--;
		if(m_nRemainEnemy <= 0)
		{
			showResultWindow();
		}
	}

	/// <summary>
	/// The loaded text is used as a format string with display name, current count and target as
	/// its arguments; the complete variant is chosen once the target is reached.
	/// </summary>
	private void setMissionText()
	{
		if( m_nMissionMonsterCount >= m_nMissionMonsterMaxCount )
		{
			m_UILabel_Mission.text = string.Format( PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "TEXT_BOSSMODE_MISSION_TEXT_COMPLETE"),
			                                       m_steMissionMonsterName_TEXT, m_nMissionMonsterCount, m_nMissionMonsterMaxCount );
		}
		else
		{
			m_UILabel_Mission.text = string.Format( PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "TEXT_BOSSMODE_MISSION_TEXT"),
			                                       m_steMissionMonsterName_TEXT, m_nMissionMonsterCount, m_nMissionMonsterMaxCount );
		}
	}

	/// <summary>
	/// The increment stops at the target in OnMonsterDead, so the mission-complete reward is added
	/// once per mission.
	/// </summary>
	private void addMissionMonsterCount()
	{
		m_nMissionMonsterCount++;

		if( m_nMissionMonsterCount >= m_nMissionMonsterMaxCount )
		{
			PANetwork.Instance.GetBossStageNetwork().AddReward_MissionComplete();
		}
		setMissionText();
	}

	/// <summary>
	/// Takes the remaining respawn time in seconds and is ignored once results are showing. The
	/// overlay and fail music start on the first call; 2.7 shows "2", and the tick sound plays each
	/// time the whole second changes.
	/// </summary>
	public void SetPlayerDead( float fTime )
	{
		if( m_bInResultMode == true )
		{
			return;
		}

		if( m_GO_LowHP.activeSelf == true )
			hideLowHP();

		if( m_GO_PlayerDead.activeSelf == false )
		{
			m_GO_PlayerDead.SetActive(true);

			PASoundManager.Instance.ChangeBgm( PASoundManager.eBgmType.Fail );
		}

		m_UILabel_DeadRespawnTime.text = ((int)fTime).ToString();

		if( m_nDeadCount != (int)fTime )
		{
			m_nDeadCount = (int)fTime;
			PASoundManager.Instance.PlayAuioClip( m_AudioClip_DeadCount );
		}
	}

	/// <summary>
	/// Hides the death overlay and restores battle music, unless results are showing.
	/// </summary>
	public void PlayerRespawned()
	{
		if( m_bInResultMode == true )
		{
			return;
		}

		m_GO_PlayerDead.SetActive(false);

		PASoundManager.Instance.ChangeBgm( PASoundManager.eBgmType.Battle );
	}

	/// <summary>
	/// Resets scale to 1 and tweens toward 1.2 over 0.4 s. The reshaped curve jumps to half at 0.07
	/// and ends at 0, so the icon pops and settles back to its original size.
	/// </summary>
	private void doScaleTween( GameObject goTarget )
	{
		goTarget.transform.localScale = new Vector3( 1, 1, 1 );

		TweenScale ts = TweenScale.Begin(goTarget, 0.4f, new Vector3(1.2f, 1.2f, 1.2f));	// 0.4f, 1.2f
		ts.method = UITweener.Method.EaseInOut;
		int nKeyIndex = ts.animationCurve.MoveKey(1, new Keyframe(1f, 0, 1f, 0f)); // 1, 0, 0f, 0f  (time, valuse, inTange, outTanget)
		int nKeyIndex2 = ts.animationCurve.AddKey(new Keyframe(0.07f, 0.5f, 5.3f, 5.3f));
		int nKeyIndex3 = ts.animationCurve.AddKey(new Keyframe(0.8f, -0.1f, -0.8f, -0.8f));
	}

	// reward 연출 관련
	// --------------------------------------------
	private void showRewards()
	{
		m_UILabel_RewardTam.text = m_nRewardTam_InterpShow.ToString();
		m_UILabel_RewardCrystal.text = m_nRewardCrystal_InterpShow.ToString();
		m_UILabel_RewardItem.text = m_nRewardItem_InterpShow.ToString();
	}

	public void AddRewardTam( int nTam )
	{
		// Adding restarts the roll from the currently shown value toward the new total.
		doScaleTween( m_GO_RewardTam );
		m_nRewardTam += nTam;
		startInterpReward(ref m_fRewardTam_InterpTime, m_nRewardTam_InterpShow, ref m_nRewardTam_InterpFrom);
	}

	public void AddRewardCrystal( int nCrystal )
	{
		doScaleTween( m_GO_RewardCrystal );
		m_nRewardCrystal += nCrystal;
		startInterpReward(ref m_fRewardCrystal_InterpTime, m_nRewardCrystal_InterpShow, ref m_nRewardCrystal_InterpFrom);
	}

	public void AddRewardItem( int nItem )
	{
		doScaleTween( m_GO_RewardItem );
		m_nRewardItem += nItem;
		startInterpReward(ref m_fRewardItem_InterpTime, m_nRewardItem_InterpShow, ref m_nRewardItem_InterpFrom);
	}

	/// <summary>
	/// Labels are rewritten only while at least one reward is still rolling.
	/// </summary>
	private void onTickReward()
	{
		bool	bChanged = false;

		interpReward(ref m_fRewardTam_InterpTime, ref m_nRewardTam_InterpShow, m_nRewardTam_InterpFrom, m_nRewardTam, ref bChanged);
		interpReward(ref m_fRewardCrystal_InterpTime, ref m_nRewardCrystal_InterpShow, m_nRewardCrystal_InterpFrom, m_nRewardCrystal, ref bChanged);
		interpReward(ref m_fRewardItem_InterpTime, ref m_nRewardItem_InterpShow, m_nRewardItem_InterpFrom, m_nRewardItem, ref bChanged);

		if( bChanged == true )
		{
			showRewards();
		}
	}

	/// <summary>
	/// Starting from the shown value avoids a jump when an addition arrives mid-roll.
	/// </summary>
	private void startInterpReward(ref float fInterpTime, int nIterpCurrent, ref int nIterpFrom)
	{
		fInterpTime = 1;
		nIterpFrom = nIterpCurrent;
	}

	/// <summary>
	/// The timer falls 10 per second, so a roll lasts about 0.1 s. Example: from 10 to 30 at time
	/// 0.6 shows 10 + 20 * 0.4 = 18; the last step hits 0 and shows exactly 30.
	/// </summary>
	private void interpReward(ref float fInterpTime, ref int nIterpCurrent, int nInterpFrom, int nInterpTo, ref bool bChanged)
	{
		if( fInterpTime > 0 )
		{
			bChanged = true;
			
			fInterpTime -= Time.deltaTime * 10;
			if( fInterpTime < 0 ) fInterpTime = 0;
			
			nIterpCurrent = (int)((nInterpTo - nInterpFrom)*(1.0f-fInterpTime)) + nInterpFrom;
		}
	}
}
