/*
 * Shows the status panel for the account's characters in the game scene: the selected character's
 * portrait, level, name, MP gauge with recharge timer, and a hunting-point gauge. StartLMHGameUI
 * runs initialize, which places the panel for the current game mode, fills the character slots and
 * restores the last selected character. Selecting a character writes its index back to the
 * account, and the gauges read whichever character the account reports as last selected. While
 * initialized, Update redraws both gauges every frame, and StopLMHGameUI clears the flag that
 * halts this.
 */
using UnityEngine;

public class LMHGameUI_CharacterStatus : LMHGameUI 
{
	public UILabel m_UILabel_Level;
	public UILabel m_UILabel_CharacterName;
	public UILabel m_UILabel_CharacterStatInfo;

	public UISprite m_UISprite_SelectedCharacter;

	public GameObject m_GO_GaugeHuntingPoint;
	public UISprite m_UISprite_GaugeHuntingPoint;
	public UISprite m_UISprite_GaugeHuntingPoint_Spark;
	public PAUILabel m_Label_HuntingPoint;

	public UISprite m_UISprite_GaugeMP;
	public UILabel m_UILabel_MP;
    public UILabel m_UILabel_MP_RemainTime;

	/// <summary>
	/// Indexed like the character slots: entry i belongs to character i and is disabled while that
	/// character is selected.
	/// </summary>
	public LMUIButtonImage[] m_CharacterSelectButton;
	public GameObject[] m_GO_Selection;

	public UISprite m_UISprite_Character_0;
	public UISprite m_UISprite_Character_1;
	public UISprite m_UISprite_Character_2;

	public GameObject m_GO_Status_Character;
	public GameObject m_GO_Status_Ghost;

	private string m_stringHomepageUrl;

	/// <summary>
	/// Gates Update and backs IsOpened; it is set only at the end of initialize and cleared by
	/// StopLMHGameUI.
	/// </summary>
	private bool m_nInitialized = false;
	public bool IsOpened { get { return m_nInitialized; } }
	
	private int m_nGaugeMP_MaxWidth;
	private int m_nGaugeHuntingPoint_MaxWidth;

	/// <summary>
	/// Stays -1 until the first selectCharacter call.
	/// </summary>
	private int m_nCurrentSelectedChar = -1;

    UITweener[] m_tweeners;

	public override void StartLMHGameUI()
	{
		initialize();
	}

	public override void StopLMHGameUI()
	{
		m_nInitialized = false;
	}

	public override bool OnBackButtonPressed()
	{ 
		return false;
	}

	void OnButtonClick(GameObject sender)
	{
		// Dispatches on the clicked object's name. Slots 1 and 2 are checked against the character
		// count first; slot 0 is not.
		switch (sender.name)
		{
		case "BTN_Character_0":
			selectCharacter(0);
			break;
		case "BTN_Character_1":
			if (PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() > 1)
				selectCharacter(1);
			else
				showNoCharacterButtonClickMsg();
			break;
		case "BTN_Character_2":
			if (PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() > 2)
				selectCharacter(2);
			else
				showNoCharacterButtonClickMsg();
			break;

		case "BTN_UserID":
			Application.OpenURL(m_stringHomepageUrl);
			break;
		}
	}

	private void showNoCharacterButtonClickMsg()
	{
		PAGlobalUI.Instance.m_Messagebox.AddLogMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "string_CLAN_RECRUIT_INFO"));
	}

	void Update()
	{
		if (m_nInitialized == false)
			return;


		// With no characters there is no last selected character for the gauge methods to read.
		if (PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() <= 0)
			return;


		setMP();
		setHuntingPointGauge();
	}

	/// <summary>
	/// m_tweeners is filled only in initialize, so before that this does nothing.
	/// </summary>
	public void RestartUIAnimation()
	{
		if (m_tweeners == null)
            return;

		for (int i = 0; i < m_tweeners.Length; i++)
		{
			m_tweeners[i].ResetToBeginning();
			m_tweeners[i].PlayForward();
		}
	}

	public void SetVisibleInstantly(bool bVisible)
	{
		gameObject.SetActive(bVisible);
	}

	void initialize()
	{
		// These widths must be set before setCharacters, because selectCharacter calls setMP and
		// setHuntingPointGauge, which scale from them.
		m_nGaugeMP_MaxWidth = 408;
		m_nGaugeHuntingPoint_MaxWidth = 440;

		m_stringHomepageUrl = PADataManager.Instance.GetText(PADataManager.PADataType.LocalText, "string_LOGIN_URL");

		// Modes other than these two leave the gauge visibility and positions as they are. The
		// hunting gauge's active state is set here before setCharacters, because
		// setHuntingPointGauge returns early when that gauge is inactive.
		switch (LMHSceneGame.Instance.CurrentGameMode)
		{
		case LMHSceneGame.eGameMode.Battle_Normal:

			m_UILabel_CharacterStatInfo.gameObject.SetActive(false);
			m_GO_GaugeHuntingPoint.SetActive(true);

			m_UISprite_GaugeMP.parent.transform.localPosition = new Vector3(74.0f, 10.0f, 0.0f);
			
			transform.localPosition = new Vector3(0, -300, 0);
			
			break;

		case LMHSceneGame.eGameMode.BossModeReady:

			m_GO_GaugeHuntingPoint.SetActive(false);

			m_UISprite_GaugeMP.parent.transform.localPosition = new Vector3(74.0f, 15.0f, 0.0f);

			transform.localPosition = new Vector3(0, 346, 0);
			break;
		}

		setCharacters();

        m_tweeners = gameObject.GetComponents<UITweener>();
		
		m_nInitialized = true;
	}

	void setCharacters()
	{

		PAGameData_Account currentAccount = PAGameDataManager.instance.GetCurrentAccount();

		if (currentAccount == null)
			return;

		if (currentAccount.GetCharacterCount() <= 0)
			return;

		// A ghost account gets the ghost panel only: no slot sprites are filled and no character
		// is selected.
		if (currentAccount.IsGhostUser())
		{
			m_GO_Status_Character.SetActive(false);
			m_GO_Status_Ghost.SetActive(true);
		}
		else
		{
			m_GO_Status_Character.SetActive(true);
			m_GO_Status_Ghost.SetActive(false);

			if (currentAccount.GetCharacterCount() > 0)
			{
				m_UISprite_Character_0.gameObject.SetActive(true);
				m_UISprite_Character_0.spriteName = currentAccount.GetCharacter(0).GetCharacterSpriteName();
			}
			else
				m_UISprite_Character_0.gameObject.SetActive(false);

			if (currentAccount.GetCharacterCount() > 1)
			{
				m_UISprite_Character_1.gameObject.SetActive(true);
				m_UISprite_Character_1.spriteName = currentAccount.GetCharacter(1).GetCharacterSpriteName();
			}
			else
				m_UISprite_Character_1.gameObject.SetActive(false);

			if (currentAccount.GetCharacterCount() > 2)
			{
				m_UISprite_Character_2.gameObject.SetActive(true);
				m_UISprite_Character_2.spriteName = currentAccount.GetCharacter(2).GetCharacterSpriteName();
			}
			else
				m_UISprite_Character_2.gameObject.SetActive(false);

			// Restores the index the account last stored, so the panel reopens on the same
			// character.
			selectCharacter(PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacterIdx());
		}
	}

	void selectCharacter(int nIdx)
	{
		if (PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() == 0)
			return;

		m_nCurrentSelectedChar = nIdx;
		// Must come before the reads below, because they and the gauge methods all use
		// GetLastSelectedCharacter.
		PAGameDataManager.instance.GetCurrentAccount().SetLastSelectedCharIdx(m_nCurrentSelectedChar);

		LMHSubSceneGameUI.Instance.ChangeCurrentPlayer(nIdx);

		m_UILabel_Level.text = string.Format("Lv_COMMON", PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().arcaCharacter.level.ToString());
		m_UILabel_CharacterName.text = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().arcaCharacter.name;
		m_UISprite_SelectedCharacter.spriteName = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().GetCharacterSpriteName();

		setMP();
		setHuntingPointGauge();

		for (int i = 0; i < m_CharacterSelectButton.Length; i++)
		{
			if (i == nIdx)
				m_CharacterSelectButton[i].DisableButton();
			else
				m_CharacterSelectButton[i].EnableButton();
		}

		for (int i = 0; i < m_GO_Selection.Length; i++)
		{
			if (i == nIdx)
				m_GO_Selection[i].SetActive(true);
			else
				m_GO_Selection[i].SetActive(false);
		}
	}

	void setMP()
	{
		uint nCurrentMP = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().DisplayManaPoint;

		uint nMaxMP = PAGameDataManager.instance.GetCurrentAccount().AccountGrade.max_mana_point;
		// Raw MP is shown in units of 10000. With a maximum of 1,000,000 the displayed maximum is
		// 100; a current 250,000 becomes 100 × 250,000 / 1,000,000 = 25, and the bar is 408 × 25 /
		// 100 = 102 wide.
		uint nMaxMP_Display = nMaxMP / 10000;


		uint nMP = (uint) (((float) nMaxMP_Display) * ((float) nCurrentMP) / ((float) nMaxMP));

		m_UILabel_MP.text = string.Format("MP", nMP, nMaxMP_Display);
        m_UISprite_GaugeMP.width = (int)(m_nGaugeMP_MaxWidth * ((float)nMP / (float)nMaxMP_Display));
		
		uint nRemainTime = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().RemainSeconds_ChargeManaPoint;
		// Remaining seconds are split into hours, minutes and seconds, so 3725 gives 1, 2 and 5.
		// At zero the label is cleared.
		if (nRemainTime > 0)
			m_UILabel_MP_RemainTime.text = string.Format("string_CHECK_MP_REGIST_TIME", nRemainTime / 60 / 60, (nRemainTime / 60) % 60, nRemainTime % 60);
		else
			m_UILabel_MP_RemainTime.text = string.Empty;
	}

	void setHuntingPointGauge()
	{
		if (m_GO_GaugeHuntingPoint.activeSelf == false)
			return;

        // Keeps only the part below one million and divides by 100, giving 0 to 9999. For
        // 1,234,567 this is 234,567 / 100 = 2345, a ratio of 0.2345 against 10000 and a bar width
        // of (int)(440 × 0.2345) = 103.
        ulong nLastHuntingPoint_Display = (PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().DisplayHuntingPoint % 1000000) / 100;
        ulong nNextHuntingPoint_Display = 10000;

		float fRadio = (float) nLastHuntingPoint_Display / ((float) nNextHuntingPoint_Display);


		m_Label_HuntingPoint.text = nLastHuntingPoint_Display.ToString();
        m_UISprite_GaugeHuntingPoint.width = (int)(m_nGaugeHuntingPoint_MaxWidth * fRadio);
		float fInterpTime = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().GetInterpTime_HuntingPoint();
		// sin(t·π) makes the spark alpha 0 at the start and end of the interpolation and 1 at its
		// midpoint.
		m_UISprite_GaugeHuntingPoint_Spark.alpha = Mathf.Sin(fInterpTime * Mathf.PI);
	}

	public void ShowCharacterStatInfo(dranotra.ItemInfo item)
	{
		// This item-id text is replaced a few lines down by the stat text.
		m_UILabel_CharacterStatInfo.text = item.item_id.ToString();

		LMHCharacter player = LMHBattle.Instance.GetBossModePlayer();
		int nStatAtk, nStatDef, nStatHP, nStatAGA;
		float fStatCritical;

		// The stats come from the boss-mode player's status for the given item, returned through
		// out parameters.
		player.CharacterStatus.GetPlayerStat(item, out nStatAtk, out nStatDef, out nStatHP, out nStatAGA, out fStatCritical);

		m_UILabel_CharacterStatInfo.text =
			string.Format("string_ITEM_INFO",
			              PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "string_ATTACK"), nStatAtk,
			              PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "string_DEFENCE"), nStatDef,
			              nStatHP,
			              PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "string_AGILITY"), nStatAGA,
			              PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "string_CRITICAL_RATIO"), fStatCritical);
	}
}
