/*
 * Runs the game scene: it makes sure the sub UI scene is loaded, starts the battle, then either
 * opens the Login mode or checks the stored account with the server. After a successful login
 * check, ProcessBattleNetworkInit chains network requests, each callback starting the next:
 * character list, hunting info, tam, inventory, skill list, user setting and then the GCM check.
 * The completion delegate stored in m_OnCompleteBattleNetworkInit runs once at the end of that
 * chain. Every mode change goes through ChangeGameMode and a fade-out, then notifies the sub UI
 * and the battle. The first change after start finishes scene initialization; later changes fade
 * back in.
 */
using UnityEngine;
using System.Collections.Generic;

using dranotra;

public class LMHSceneGame : PAScene 
{
	/// <summary>
	/// Set in Awake and cleared in PADestroyAllResources, so it is null before Awake and after the
	/// scene's resources are destroyed.
	/// </summary>
	public static LMHSceneGame Instance = null;

	public enum eGameMode
	{
		/// <summary>
		/// None is the starting mode. ChangeGameMode skips the fade-out while the current mode is
		/// None, and OnCompleteBattleChangeGameMode treats a previous mode of None as the first
		/// switch.
		/// </summary>
		None = 0,
		Login,
		Battle_Normal,
		Option,
		Tutorial,
		Account,
		TamGame,
		LuckyPaper,
		BossModeReady,
		Battle_Boss,
		SkillBook,
		Blacksmith,
		NewBlacksmith,
		NewSkillBook,
	};

	public GameObject m_GO_SubUI;

	public LMHGameUI_Login m_Login;
	public LMHGameUI_Option m_Option;
	public LMHGameUI_Account m_Account;
	public LMHGameUI_TamGame m_TamGame;
	public LMHGameUI_LuckyPaper m_LuckyPaper;
	public LMHGameUI_BossModeReady m_BossModeReady;
	public LMHGameUI_SkillBook m_SkillBook;
	public LMHGameUI_NewSkillBook m_NewSkillBook;
	public LMHGameUI_Blacksmith m_Blacksmith;
	public LMHGameUI_NewBlacksmith m_NewBlacksmith;
	public LMHGameUI_Tutorial m_Tutorial;
	public LMHWebView m_WebView;

	eGameMode m_CurrentGameMode;
	/// <summary>
	/// Holds the requested mode while the fade-out runs. OnCompleteFadeOut promotes it to current
	/// and resets it to None.
	/// </summary>
	eGameMode m_NextGameMode;
	eGameMode m_PrevGameMode;

	public eGameMode CurrentGameMode { get { return m_CurrentGameMode; } }
	public eGameMode PrevGameMode { get { return m_PrevGameMode; } }

	public delegate void OnCompleteBattleNetworkInit();
	/// <summary>
	/// Set by ProcessBattleNetworkInit and consumed exactly once in OnCheckGCMComoplete when the
	/// request chain ends.
	/// </summary>
	public OnCompleteBattleNetworkInit m_OnCompleteBattleNetworkInit;

	void Awake()
	{
		Instance = this;	
	}

	#region PAScene Functions
	/// <summary>
	/// If the sub UI instance already exists, no additive load is needed, so initialization
	/// continues at once through OnLoadedSubSceneGameUI.
	/// </summary>
	public override void PAInitializeScene()
	{
		if (LMHSubSceneGameUI.Instance == null)
		{
			PAPersistent.PALoadLevelAdditive_byString("GameSubUI");
		}
		else
		{
			OnLoadedSubSceneGameUI();
		}
	}

	public void OnLoadedSubSceneGameUI()
	{
		LMHSubSceneGameUI.Instance.InitializeSubUI();
		LMHBattle.Instance.BattleStart();
	}

	public void OnBattleStartCompleted()
	{
		// 음악재생
		if (PASoundManager.Instance != null)
			PASoundManager.Instance.StartBGM();

		// With no current account after this call, the player must log in. Otherwise the server
		// validates the account first, with -1 passed as the first argument.
		PAGameDataManager.instance.MakeSureHaveCurrentAccount();

		if (PAGameDataManager.instance.GetCurrentAccount() == null)
		{
			ChangeGameMode(eGameMode.Login);
			PASoundManager.Instance.FastDucking();
		}
	    else
	    {
			PANetwork.Instance.DoLoginCheck(-1, OnLoginCheckFinished);
	    }
	}

	public override void PACloseScene()
	{
		BaseFinishCloseScene();
	}

	public override void PADestroyAllResources()
	{
		Instance = null;
	}

	protected override void PATick()
	{
	}

	void OnComplete_ProcessBattleNetworkInit()
	{
		ChangeGameMode(eGameMode.Battle_Normal);
	}
	#endregion

	/// <summary>
	/// A result code of 0 means success and starts the network init chain. On failure, the current
	/// account is deleted and saved, and an error is shown. If other accounts remain, one is made
	/// current and checked again through this same callback. This repeats until a check succeeds or
	/// no accounts are left, which leads to Login.
	/// </summary>
	void OnLoginCheckFinished(int nResultCode, string strErrorNo)
	{
		Debug.Log("OnLoginCheckFinished:" + nResultCode.ToString() + "\n");

		if (nResultCode == 0)
		{
			ProcessBattleNetworkInit(OnComplete_ProcessBattleNetworkInit);
		}
		else
		{
			PAGameDataManager.instance.DeleteCurrentAccount();

			f.StoreHelper.Instance.Save();

			if (string.IsNullOrEmpty(strErrorNo))
			{
				PAGlobalUI.Instance.NetworkError(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "GUI_204") + " : " + nResultCode.ToString() + "\n");
			}
			else
			{
				PAGlobalUI.Instance.NetworkError(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "GUI_204") + " : " + nResultCode.ToString() + "\n ErrorNo:" + strErrorNo + "\n");
			}

			if (PAGameDataManager.instance.GetAccountCount() > 0)
			{
				Debug.Log("Account Exist");
				Debug.Log("Account Count : " + PAGameDataManager.instance.GetAccountCount().ToString());
				Debug.Log("Account Idx : " + PAGameDataManager.instance.GetCurrentAccountIdx().ToString());
				PAGameDataManager.instance.MakeSureHaveCurrentAccount();
				PANetwork.Instance.DoLoginCheck(-1, OnLoginCheckFinished);
			}
			else
			{
				ChangeGameMode(eGameMode.Login);
				return;
			}
		}
	}

	/// <summary>
	/// Each step of the chain calls the next request from its own callback. The chain therefore
	/// ends in OnCheckGCMComoplete, which invokes completeDelegate.
	/// </summary>
	public void ProcessBattleNetworkInit(OnCompleteBattleNetworkInit completeDelegate)
	{
		m_OnCompleteBattleNetworkInit = completeDelegate;
		PANetwork.Instance.DoRequestCharacterList(OnCharacterListComplete);
	}

	void OnShopGoodsListComplete()
	{
		PANetwork.Instance.DoRequestCharacterList(OnCharacterListComplete);
	}

	/// <summary>
	/// Assumes a current account exists, as it does after a successful login check.
	/// </summary>
	void OnCharacterListComplete(List<ArcaCharacter> listCharacter, ArcaAccountGrade accountGrade, ulong ulCrystal)
	{
		PAGameDataManager.instance.GetCurrentAccount().SetAccountGrade(accountGrade);
		PAGameDataManager.instance.GetCurrentAccount().SetAccountCrystal(ulCrystal);
		PAGameDataManager.instance.GetCurrentAccount().InitCharacters(listCharacter);
		PANetwork.Instance.DoRequestHuntingInfo(OnHuntingInfoComplete);
	}
	
	void OnHuntingInfoComplete(ARCACLIENT_HUNTING_INFO_ACK_PACKET huntingInfoAck)
	{
		Debug.Log("Hunting Info : " + huntingInfoAck.hunting_info_list.Count.ToString());

		PAGameDataManager.instance.ResetServerTime(huntingInfoAck.server_time);
		PAGameDataManager.instance.SetHuntingInfos(huntingInfoAck.hunting_info_list, true);
		PANetwork.Instance.DoRequestTamInfo(OnTamInfoComplete);
	}


	void OnTamInfoComplete(ulong uiTam)
	{
		Debug.LogWarning("<OnTamInfoComplete> m_uiTotalTam = " + uiTam);

		if (PAGameDataManager.instance.GetCurrentAccount() != null)
		{
			PAGameDataManager.instance.GetCurrentAccount().SetTam(uiTam);
			LMHBattle.Instance.m_BattleUI_Normal.SetTotalTam();
		}

		DoRequestAccountInventory();
	}

	void DoRequestAccountInventory()
	{
		PANetwork.Instance.GetInventoryNetwork().DoRequestAccountInventory(OnCharacterInventoryComplete);
	}

	void OnCharacterInventoryComplete(ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET ackPacket)
	{
		if (ackPacket.inventory != null)
		{
			PAGameDataManager.instance.GetCurrentAccount().SetInventoryInfo(ackPacket.inventory);
		}

		LMHBattle.Instance.m_BattleUI_Normal.MakeCharacterDatasFromAccount();

		// Account Skill Request
		DoRequestAccountSkill();
	}

	void DoRequestAccountSkill()
	{
		PANetwork.Instance.GetSkillNetwork().DoRequestAccountSkillList(OnAccountSkillComplete);
	}

	void OnAccountSkillComplete(ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET ackPacket)
	{
		PAGameDataManager.instance.GetCurrentAccount().SetSkillInfoList(ackPacket.skill_info);

		// Skill Set List
		DoRequestLoadUserSetting();
	}

	void DoRequestLoadUserSetting()
	{
		PANetwork.Instance.GetUserSettingNetwork().DoRequestLoadUserSetting(OnLoadUserSettingComplete);
	}

	void OnLoadUserSettingComplete(UserSetting userSetting)
	{
		PAGameDataManager.instance.GetCurrentAccount().OnSkillSlotLoaded(userSetting.skill_set_list);

		LMHSubSceneGameUI.Instance.OnLoadUserSettingComplete(userSetting);

		if (userSetting.is_auto_attackSpecified)
		{
			LMHBattle.Instance.m_BattleUI_Boss.OnAutoModeUserSettingLoaded(userSetting.is_auto_attack);
		}

		// When the setting carries no latest boss stage id, stage 1 is used.
		if (userSetting.latest_boss_stage_idSpecified)
		{
			LMHBattle.Instance.m_BattleUI_Boss.ChangeLatestBossStageUserSetting(userSetting.latest_boss_stage_id);
		}
		else
		{
			LMHBattle.Instance.m_BattleUI_Boss.ChangeLatestBossStageUserSetting(1);
		}

		CheckAccountGCM();
	}

	void CheckAccountGCM()
	{
		PAGCM.Instance.CheckAccountGCM(OnCheckGCMComoplete);
	}

	/// <summary>
	/// The field is cleared before the call, so a delegate that starts another
	/// ProcessBattleNetworkInit keeps its newly stored delegate.
	/// </summary>
	void OnCheckGCMComoplete()
	{
		if (m_OnCompleteBattleNetworkInit != null)
		{
			OnCompleteBattleNetworkInit tempDelegate = m_OnCompleteBattleNetworkInit;
			m_OnCompleteBattleNetworkInit = null;
			tempDelegate();
		}
	}

	/// <summary>
	/// A request for Battle_Normal is redirected to Tutorial until the tutorial is marked finished.
	/// For example, on a fresh install Battle_Normal becomes Tutorial and OnTutorialStart runs.
	/// </summary>
	public void ChangeGameMode(eGameMode newGameMode)
	{
		// tutorial
		if (newGameMode == eGameMode.Battle_Normal 
		 	&& f.StoreHelper.Instance.Tutorial_Finished == false)
		{
			newGameMode = eGameMode.Tutorial;
			f.StoreHelper.Instance.OnTutorialStart();
		}

		m_NextGameMode = newGameMode;

		// The first switch from None has nothing on screen to fade, so the mode is applied
		// immediately.
		if (m_CurrentGameMode == eGameMode.None)
		{
			OnCompleteFadeOut();
		}
		else
		{
			PAGlobalUI.Instance.FadeOut(OnCompleteFadeOut, false);
		}
	}

	public void OnCompleteFadeOut()
	{
		// The outgoing mode is kept as previous so the sub UI can tear it down and
		// OnCompleteBattleChangeGameMode can tell the first switch from later ones.
		m_PrevGameMode = m_CurrentGameMode;
		m_CurrentGameMode = m_NextGameMode;
		m_NextGameMode = eGameMode.None;

		LMHSubSceneGameUI.Instance.ChangeGameMode(m_CurrentGameMode, m_PrevGameMode);
		LMHBattle.Instance.ChangeGameMode(m_CurrentGameMode);
	}

	/// <summary>
	/// For example, when the first mode set is Login, the previous mode is None, so
	/// BaseFinishInitialize runs instead of a fade-in.
	/// </summary>
	public void OnCompleteBattleChangeGameMode()
	{
		if (m_PrevGameMode == eGameMode.None)
		{
			BaseFinishInitialize();
		}
		else
		{
			PAGlobalUI.Instance.FadeIn(null);
		}
	}

	/// <summary>
	/// Returns true when the press was handled. The web view comes first, then a level-up screen,
	/// then the battle UI of the two battle modes; every other mode is handled by the sub UI.
	/// </summary>
	public bool OnBackButtonPressed()
	{
		if (m_WebView.IsShowing())
		{
			m_WebView.OnBackButtonPressed();

			return true;
		}

		if (LMHBattle.Instance.IsShowingLevelUP())
		{
			LMHBattle.Instance.OnBackButtonPressedForLevelUpScene();

			return true;
		}

		if (m_CurrentGameMode == eGameMode.Battle_Normal)
		{
			return LMHBattle.Instance.m_BattleUI_Normal.OnBackButtonPressed();
		}
		else if (m_CurrentGameMode == eGameMode.Battle_Boss)
		{
			return LMHBattle.Instance.m_BattleUI_Boss.OnBackButtonPressed();
		}


		return LMHSubSceneGameUI.Instance.OnBackButtonPressed(m_CurrentGameMode);
	}

	/// <summary>
	/// After the fade, the sub UI is switched to None and the whole network init chain reruns for
	/// the new account.
	/// </summary>
	public void AccountChanged()
	{
		PAGlobalUI.Instance.FadeOut(OnCompleteFadeOut_AccountChanged, true);
	}

	void OnCompleteFadeOut_AccountChanged()
	{
		// Only the sub UI is told about None; m_CurrentGameMode stays unchanged, so it is passed
		// as the previous mode.
		LMHSubSceneGameUI.Instance.ChangeGameMode(eGameMode.None, m_CurrentGameMode);

		ProcessBattleNetworkInit(OnComplete_AccountChangedProcessBattleNetworkInit);
	}

	/// <summary>
	/// Sets the next mode directly and calls OnCompleteFadeOut without going through
	/// ChangeGameMode, so the tutorial redirect and the fade-out there do not apply.
	/// </summary>
	void OnComplete_AccountChangedProcessBattleNetworkInit()
	{
		m_NextGameMode = eGameMode.Battle_Normal;
		LMHBattle.Instance.DestroyAllEnemies();
		OnCompleteFadeOut();
	}
}
