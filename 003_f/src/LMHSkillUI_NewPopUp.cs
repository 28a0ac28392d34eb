/*
 * Runs a learn or enchant confirmation popup for an LMHGameUI_NewSkillBook owner. OpenPopUpWindow
 * fills the title, button text, level transition, description and costs. It caches the crystal and
 * book costs, then enables or dims the Enchant button by checking the owner's chosen currency
 * against the current account. OnChangePayment, called when a payment toggle changes, switches the
 * owner's currency and re-checks the button using those cached costs. m_nInitialized is set at the
 * end of opening and cleared on closing, so toggle events outside an open popup are ignored.
 */
using UnityEngine;

public class LMHSkillUI_NewPopUp : MonoBehaviour
{
	//-------------------------------------------------------------------------
	// Inspector variable :
	public LMHGameUI_NewSkillBook m_Owner;

	public PAUILabel m_Label_Title;
	public LMHSkillUI_Cell m_SkillCell;
	public PAUILabel m_Label_Name;
	public PAUILabel m_Label_Description;
	public PAUILabel m_Label_RequiredCrystal;
	public PAUILabel m_Label_RequiredBook;
	public LMUIButtonImage	m_Button_Enchant;
	public LMUIButtonImage	m_Button_Cancel;
	public UIToggle m_Toggle_Crystal;
	public UIToggle m_Toggle_Book;

	/// <summary>
	/// Costs are cached at open time so that canUseCrystal and canUseBook can be re-evaluated on
	/// each payment change.
	/// </summary>
	private ulong m_requiredCrystal = 0;
	private ulong m_requiredBook = 0;

	/// <summary>
	/// OnChangePayment does nothing while this is false, that is, before OpenPopUpWindow finishes
	/// or after ClosePopUpWindow.
	/// </summary>
	private bool m_nInitialized = false;

	//-------------------------------------------------------------------------
	// Public Function :
	
	public void OpenPopUpWindow(LMHGameUI owner, LMHGameData_Skill.cSkillGroup skillGroup)
	{
		// Opening while already active is ignored, so the content shown is never replaced
		// mid-display.
		if(gameObject.activeSelf)
			return;

		// m_Owner is read later for CurrencyType, so owner must be an LMHGameUI_NewSkillBook.
		m_Owner = owner as LMHGameUI_NewSkillBook;
		if(skillGroup.m_nCurrentLevel == 0)
		{
			m_Label_Title.text = PADataManager.Instance.GetText(
				PADataManager.PADataType.CommonText, "Learn");
		}
		else
		{
			m_Label_Title.text = PADataManager.Instance.GetText(
				PADataManager.PADataType.CommonText, "Enchant");
		}

		// Change text
		for(int i = 0; i < m_Button_Enchant.gameObject.transform.childCount; ++i)
		{
			// Every child label of the Enchant button gets the same word as the title: "Learn" at
			// level 0, otherwise "Enchant".
			Transform childTr = m_Button_Enchant.gameObject.transform.GetChild(i);
			PAUILabel label	= childTr.GetComponent<PAUILabel>();
			if(label != null)
			{
				if(skillGroup.m_nCurrentLevel == 0)
				{
					label.text = PADataManager.Instance.GetText(
						PADataManager.PADataType.CommonText, "Learn");
				}
				else
				{
					label.text = PADataManager.Instance.GetText(
						PADataManager.PADataType.CommonText, "Enchant");
				}
			}
		}

		m_SkillCell.Initialize(skillGroup);

		string textSkillName = PADataManager.Instance.GetText(
			PADataManager.PADataType.SkillText, string.Format("{0}", skillGroup.m_uiGroupID));
		// This shows the level transition; for example, current level 2 gives "Lv.2 -> Lv.3", and
		// an unlearned skill gives "Lv.0 -> Lv.1".
		m_Label_Name.text = string.Format("{0}             Lv.{1} -> Lv.{2}"
			                                   , textSkillName
			                                   , skillGroup.m_nCurrentLevel
		                                       , skillGroup.m_nCurrentLevel + 1);

		string textSkillDescription = PADataManager.Instance.GetText(
			PADataManager.PADataType.SkillText, string.Format("{0}", skillGroup.m_uiGroupID) + "_Description");
		
		// A learned skill describes next_skill_id, the level the enchant would reach. An unlearned
		// skill describes its own skill_id.
		if(skillGroup.m_nCurrentLevel > 0)
		{
			m_Label_Description.text = PADataManager.Instance.GetTextsBySkillId(
				skillGroup.m_arcaSkillInfo.next_skill_id, textSkillDescription);
		}
		else
		{
			m_Label_Description.text = PADataManager.Instance.GetTextsBySkillId(
				skillGroup.m_arcaSkillInfo.skill_id, textSkillDescription);
		}

		m_requiredCrystal = skillGroup.m_arcaSkillInfo.crystal;
		m_requiredBook = skillGroup.m_arcaSkillInfo.training_book;
		m_Label_RequiredCrystal.text = skillGroup.m_arcaSkillInfo.crystal.ToString();
		m_Label_RequiredBook.text = skillGroup.m_arcaSkillInfo.training_book.ToString();

		// The button is usable only when the account covers the cost in the owner's selected
		// currency. Otherwise, including any other currency type, it is dimmed to alpha 0.3 and
		// disabled.
		if(m_Owner.CurrencyType == dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_CRYSTAL)
		{
			if(canUseCrystal())
			{
				m_Button_Enchant.gameObject.GetComponent<UIWidget>().alpha = 1.0f;
				m_Button_Enchant.enabled = true;
			}
			else
			{
				m_Button_Enchant.gameObject.GetComponent<UIWidget>().alpha = 0.3f;
				m_Button_Enchant.enabled = false;
			}
		}
		else if(m_Owner.CurrencyType == dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_SKILL_BOOK)
		{
			if(canUseBook())
			{
				m_Button_Enchant.gameObject.GetComponent<UIWidget>().alpha = 1.0f;
				m_Button_Enchant.enabled = true;
			}
			else
			{
				m_Button_Enchant.gameObject.GetComponent<UIWidget>().alpha = 0.3f;
				m_Button_Enchant.enabled = false;
			}
		}
		else
		{
			m_Button_Enchant.gameObject.GetComponent<UIWidget>().alpha = 0.3f;
			m_Button_Enchant.enabled = false;
		}

		// The flag is set just before activation, so payment toggles only take effect once every
		// field above is filled in.
		m_nInitialized = true;
		gameObject.SetActive(true);
	}

	public void ClosePopUpWindow()
	{
		gameObject.SetActive(false);
		m_nInitialized = false;
	}

	public void OnChangePayment()
	{
		if(!m_nInitialized)
			return;

		// Only the toggle being switched on acts. The toggle's object name picks the currency, and
		// names other than "Crystal" and "TrainingBook" change nothing.
		if(UIToggle.current.value)
		{
			string name = UIToggle.current.name;
			switch(name)
			{
			case "Crystal":
				// The owner's currency is switched first, then the button is re-checked against
				// the cached crystal cost.
				m_Owner.UseCurrency_Crystal();

				if(canUseCrystal())
				{
					m_Button_Enchant.gameObject.GetComponent<UIWidget>().alpha = 1.0f;
					m_Button_Enchant.enabled = true;
				}
				else
				{
					m_Button_Enchant.gameObject.GetComponent<UIWidget>().alpha = 0.3f;
					m_Button_Enchant.enabled = false;
				}
				break;
			case "TrainingBook":
				m_Owner.UseCurrency_Book();

				if(canUseBook())
				{
					m_Button_Enchant.gameObject.GetComponent<UIWidget>().alpha = 1.0f;
					m_Button_Enchant.enabled = true;
				}
				else
				{
					m_Button_Enchant.gameObject.GetComponent<UIWidget>().alpha = 0.3f;
					m_Button_Enchant.enabled = false;
				}
				break;
			}
		}
	}

	//-------------------------------------------------------------------------
	// Private Function :
	private bool canUseCrystal()
	{
		// An equal amount is enough; for example, 500 crystals against a cost of 500 returns true.
		if(PAGameDataManager.instance.GetCurrentAccount().AccountCrystal >= m_requiredCrystal)
			return true;

		return false;
	}
	private bool canUseBook()
	{
		// This compares the inventory's training book count against the cached book cost, with the
		// same rule that an equal count passes.
		if(PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetTrainingBookCount() >= m_requiredBook)
			return true;

		return false;
	}
}
