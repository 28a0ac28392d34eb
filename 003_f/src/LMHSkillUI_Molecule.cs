/*
 * Shows one skill entry in a list, with its name, description, learn costs and Learn, Submit and
 * Enchant buttons. Initialize fills the labels from the skill group and PADataManager texts,
 * applies a display state, then tints the entry by whether the skill is learned. Every public
 * state setter goes through changeState, which picks which background, buttons, cost labels and
 * selection mark to show from the cell's CurSkillLevel and NextSkillID. ChangeDepth moves the
 * entry's widgets between a low and a high depth band. When lowering, it also re-applies a state
 * based on the owning UI's type.
 */
using UnityEngine;

public class LMHSkillUI_Molecule : MonoBehaviour
{
	//-------------------------------------------------------------------------
	// Inspector variable :
	public LMHSkillUI_Cell m_SkillCell;
	public PAUILabel m_Label_SkillName;
	public PAUILabel m_Label_SkillDescription;
	public PAUILabel m_Label_RequiredCrystal;
	public PAUILabel m_Label_RequiredBook;
	public LMUIButtonImage		m_Button_Learn;
	public LMUIButtonImage		m_Button_Submit;
	public LMUIButtonImage		m_Button_Enchant;
	/// <summary>
	/// Selection marker. When it is hidden, any UITweener on it is rewound and played forward
	/// before the object is turned off.
	/// </summary>
	public UISprite            m_SelectingMark;
	/// <summary>
	/// Optional equipped marker. Every use in this class checks it for null first, so the prefab
	/// can leave it unset.
	/// </summary>
	public GameObject			m_GO_Normal;
	public GameObject			m_GO_Pressed;
	public GameObject			m_GO_Equipped;
	/// <summary>
	/// The array needs at least four entries. Index 0 always gets the same color and depth as 1,
	/// and index 2 the same as 3.
	/// </summary>
	public UISprite[] m_Sprite_Bg;	// 0~3 normal, pressed & disable & charged 


	//-------------------------------------------------------------------------
	// Public Function :
	public void Initialize(LMHGameData_Skill.cSkillGroup skillGroup, eMoleculeState molState = eMoleculeState.Normal)
    {
		// The equipped marker is cleared on every Initialize. A caller that wants it shown must
		// call SetVisible_Equipped afterwards.
		if(m_GO_Equipped != null)
			m_GO_Equipped.SetActive(false);

		m_SkillCell.Initialize(skillGroup);

		// Text keys come from the group ID printed in decimal. For example, group 1203 gives the
		// name key "1203" and the description key "1203_Description".
		string textSkillName = PADataManager.Instance.GetText(
			PADataManager.PADataType.SkillText, string.Format("{0}", skillGroup.m_uiGroupID));
		m_Label_SkillName.text = textSkillName;

		string textSkillDescription = PADataManager.Instance.GetText(
			PADataManager.PADataType.SkillText, string.Format("{0}", skillGroup.m_uiGroupID) + "_Description");
		// The description text is passed along with the current skill_id, so that
		// GetTextsBySkillId can fill it in for this level.
		m_Label_SkillDescription.text = PADataManager.Instance.GetTextsBySkillId(
			skillGroup.m_arcaSkillInfo.skill_id, textSkillDescription);
		m_Label_RequiredCrystal.text = skillGroup.m_arcaSkillInfo.crystal.ToString();
		m_Label_RequiredBook.text = skillGroup.m_arcaSkillInfo.training_book.ToString();
		// This runs after m_SkillCell.Initialize because changeState reads the cell's
		// CurSkillLevel and NextSkillID.
		changeState(molState);

		// Level 0 means not learned. Labels become semi-transparent and backgrounds grey (77 for
		// entries 0–1, 142 for 2–3). Otherwise everything returns to opaque white, so a reused
		// entry is reset either way.
		if(skillGroup.m_nCurrentLevel == 0)
		{
			m_SkillCell.NotYetLearned();
			m_Label_SkillName.color = new Color32(0, 0, 0, 135);
			m_Label_SkillDescription.color = new Color32(2, 1, 0, 128);
			m_Sprite_Bg[0].color = new Color32(77, 77, 77, 255);
			m_Sprite_Bg[1].color = new Color32(77, 77, 77, 255);
			m_Sprite_Bg[2].color = new Color32(142, 142, 142, 255);
			m_Sprite_Bg[3].color = new Color32(142, 142, 142, 255);
		}
		else
		{
			m_SkillCell.AlreadyLearned();
			m_Label_SkillName.color = new Color32(250, 226, 198, 255);
			m_Label_SkillDescription.color = new Color32(45, 16, 0, 255);
			m_Sprite_Bg[0].color = new Color32(255, 255, 255, 255);
			m_Sprite_Bg[1].color = new Color32(255, 255, 255, 255);
			m_Sprite_Bg[2].color = new Color32(255, 255, 255, 255);
			m_Sprite_Bg[3].color = new Color32(255, 255, 255, 255);
		}
    }



	public void SetVisible_Equipped(bool bVisible)
	{
		if(m_GO_Equipped != null)
			m_GO_Equipped.SetActive(bVisible);
	}

	public void SetState_Submit_Normal()
	{
		changeState(eMoleculeState.SubmitNormal);
	}
	public void SetState_Submit_Selected()
	{
		changeState(eMoleculeState.SubmitSelected);
	}
	
	public void SetState_Enchant_Normal()
	{
		changeState(eMoleculeState.EnchantNormal);
	}
	public void SetState_Enchant_Selected()
	{
		changeState(eMoleculeState.EnchantSelected);
	}

	/// <summary>
	/// Normal and Selected are the plain list pair. The Submit and Enchant pairs are further normal
	/// and selected pairs, each with its own button rules in changeState.
	/// </summary>
	public enum eMoleculeState
	{
		Normal = 0,
		Selected,
		SubmitNormal,
		SubmitSelected,
		EnchantNormal,
		EnchantSelected,
	}
	public void SetStateNormal()
	{
		changeState(eMoleculeState.Normal);
	}
	public void SetStatePressed()
	{
		changeState(eMoleculeState.Selected);
	}


	//-------------------------------------------------------------------------
	// Private Function :
	private void changeState(eMoleculeState state)
	{
		switch(state)
		{
		// Normal hides the cost label objects themselves, while other states hide their parent
		// panels. showRequiredCost undoes both.
		case eMoleculeState.Normal:
			m_GO_Normal.SetActive(true);
			m_GO_Pressed.SetActive(false);
			m_Button_Learn.gameObject.SetActive(false);
			if(m_Button_Submit != null)
				m_Button_Submit.gameObject.SetActive(false);
			m_Button_Enchant.gameObject.SetActive(false);
			setVisible_SelectingMark(false);
			m_Label_RequiredCrystal.gameObject.SetActive(false);
			m_Label_RequiredBook.gameObject.SetActive(false);

			break;
		case eMoleculeState.Selected:
			m_GO_Normal.SetActive(false);
			m_GO_Pressed.SetActive(true);
			// An unlearned skill (level 0 or below) shows Learn with its cost. A learned one shows
			// Submit, plus Enchant with its cost when a next skill exists.
			if(m_SkillCell.CurSkillLevel <= 0)
			{
				m_Button_Learn.gameObject.SetActive(true);
				if(m_Button_Submit != null)
				{
					m_Button_Submit.gameObject.SetActive(false);
				}
				m_Button_Enchant.gameObject.SetActive(false);
				showRequiredCost();
			}
			else
			{
				m_Button_Learn.gameObject.SetActive(false);
				if(m_Button_Submit != null)
				{
					m_Button_Submit.gameObject.SetActive(true);
				}

				// A NextSkillID of 0 means the skill cannot be enchanted further. Enchant and both
				// cost panels are hidden, and m_GO_Normal is turned on alongside m_GO_Pressed.
				if(m_SkillCell.NextSkillID == 0)
				{
					m_Button_Enchant.gameObject.SetActive(false);
					// This hides the parent objects, not the labels; a state that shows the labels
					// shows their parents again.
					m_Label_RequiredCrystal.transform.parent.gameObject.SetActive(false);
					m_Label_RequiredBook.transform.parent.gameObject.SetActive(false);
					m_GO_Normal.gameObject.SetActive(true);
				}
				else
				{
					m_Button_Enchant.gameObject.SetActive(true);
					showRequiredCost();
				}

			}
			setVisible_SelectingMark(true);
			
			break;
		case eMoleculeState.SubmitNormal:
			m_GO_Normal.SetActive(true);
			m_GO_Pressed.SetActive(false);
			
			m_Button_Learn.gameObject.SetActive(false);
			if(m_Button_Submit != null)
				m_Button_Submit.gameObject.SetActive(false);
			m_Button_Enchant.gameObject.SetActive(false);
			
			setVisible_SelectingMark(false);
			
			m_Label_RequiredCrystal.gameObject.SetActive(false);
			m_Label_RequiredBook.gameObject.SetActive(false);
			
			break;
		// SubmitSelected keeps the normal background and always hides the cost panels. The
		// selection mark is only turned on for a learned skill. For an unlearned one, the mark is
		// left as it was.
		case eMoleculeState.SubmitSelected:
			m_GO_Normal.SetActive(true);
			m_GO_Pressed.SetActive(false);
			
			if(m_SkillCell.CurSkillLevel <= 0)
			{
				if(m_Button_Submit != null)
				{
					m_Button_Submit.gameObject.SetActive(false);
				}
			}
			else
			{
				if(m_Button_Submit != null)
				{
					m_Button_Submit.gameObject.SetActive(true);
				}
				setVisible_SelectingMark(true);
			}
			
			m_Button_Learn.gameObject.SetActive(false);
			m_Button_Enchant.gameObject.SetActive(false);
			
			m_Label_RequiredCrystal.transform.parent.gameObject.SetActive(false);
			m_Label_RequiredBook.transform.parent.gameObject.SetActive(false);

			break;
			
		// This is the same layout as Normal. It is reached through SetState_Enchant_Normal.
		case eMoleculeState.EnchantNormal:
			m_GO_Normal.SetActive(true);
			m_GO_Pressed.SetActive(false);
			m_Button_Submit.gameObject.SetActive(false);
			m_Button_Learn.gameObject.SetActive(false);
			m_Button_Enchant.gameObject.SetActive(false);
			m_Label_RequiredCrystal.gameObject.SetActive(false);
			m_Label_RequiredBook.gameObject.SetActive(false);
			setVisible_SelectingMark(false);
			break;

		// This follows Selected, except that Submit is always hidden in the Enchant flow.
		case eMoleculeState.EnchantSelected:
			m_GO_Normal.SetActive(false);
			m_GO_Pressed.SetActive(true);
			m_Button_Submit.gameObject.SetActive(false);
			if(m_SkillCell.CurSkillLevel <= 0)
			{
				m_Button_Learn.gameObject.SetActive(true);
				m_Button_Enchant.gameObject.SetActive(false);
				showRequiredCost();
			}
			else
			{
				m_Button_Learn.gameObject.SetActive(false);
				
				if(m_SkillCell.NextSkillID == 0)
				{
					m_Button_Enchant.gameObject.SetActive(false);
					m_Label_RequiredCrystal.transform.parent.gameObject.SetActive(false);
					m_Label_RequiredBook.transform.parent.gameObject.SetActive(false);
					m_GO_Normal.gameObject.SetActive(true);
				}
				else
				{
					m_Button_Enchant.gameObject.SetActive(true);
					showRequiredCost();
				}

			}
			setVisible_SelectingMark(true);
			break;
		}
	}
	
	/// <summary>
	/// Shows the crystal and book cost labels and their panels, which other states may have hidden.
	/// </summary>
	private void showRequiredCost()
	{
		m_Label_RequiredCrystal.gameObject.SetActive(true);
		m_Label_RequiredBook.gameObject.SetActive(true);
		m_Label_RequiredCrystal.transform.parent.gameObject.SetActive(true);
		m_Label_RequiredBook.transform.parent.gameObject.SetActive(true);
	}
	
	private void setVisible_SelectingMark(bool bVisible)
	{
		if(!bVisible)
		{
			// The tween is rewound and restarted before deactivation, so it is back at its
			// starting point when the mark is next shown.
			UITweener tween = m_SelectingMark.gameObject.GetComponent<UITweener>();
			if(tween != null)
			{
				tween.ResetToBeginning();
				tween.PlayForward();
			}
		}
		m_SelectingMark.gameObject.SetActive(bVisible);
	}


	/// <summary>
	/// With bUp true, every depth is the lowered value plus 1000 (name 7→1007, mark 100→1100,
	/// backgrounds 2/3→1002/1003). This lifts the whole entry above widgets in the low band.
	/// Raising also forces the normal background on and the pressed one off.
	/// </summary>
	public void ChangeDepth(bool bUp, LMHGameUI obj)
	{
		if(bUp)
		{
		    m_Label_SkillName.depth          = 1007;
			m_Label_SkillDescription.depth   = 1008;
			m_SelectingMark.depth            = 1100;
				
			m_Sprite_Bg[0].depth             = 1002;
			m_Sprite_Bg[1].depth             = 1002;
            m_Sprite_Bg[2].depth             = 1003;
			m_Sprite_Bg[3].depth             = 1003;
				
				
			m_GO_Normal.SetActive(true);
			m_GO_Pressed.SetActive(false);
				
			if(m_GO_Equipped != null)
			{
				// The equipped sprites are only re-depthed while the marker is active. Its first
				// child always sits one above the marker itself (1102 over 1101, or 102 over 101),
				// and that child must exist.
				if(m_GO_Equipped.activeSelf)
				{
					UISprite blackSprite = m_GO_Equipped.transform.GetChild(0).GetComponent<UISprite>();
					if(blackSprite != null)
						blackSprite.depth = 1102;
					
					m_GO_Equipped.GetComponent<UISprite>().depth = 1101;
				}
			}
		}
		else
		{
			m_Label_SkillName.depth          = 7;
			m_Label_SkillDescription.depth   = 8;
			m_SelectingMark.depth            = 100;
			
			m_Sprite_Bg[0].depth             = 2;
			m_Sprite_Bg[1].depth             = 2;
			m_Sprite_Bg[2].depth             = 3;
			m_Sprite_Bg[3].depth             = 3;
			
			if(m_GO_Equipped != null)
			{
				if(m_GO_Equipped.activeSelf)
				{
					UISprite blackSprite = m_GO_Equipped.transform.GetChild(0).GetComponent<UISprite>();
					if(blackSprite != null)
						blackSprite.depth = 102;
					
					m_GO_Equipped.GetComponent<UISprite>().depth = 101;
				}
			}


			// Lowering restores a state from the owner type: SkillBook gives Selected and
			// NewSkillBook gives SubmitNormal. Any other owner leaves the current state as it is.
			if(obj is LMHGameUI_SkillBook)            
			{
				changeState(eMoleculeState.Selected);
			}
			else if(obj is LMHGameUI_NewSkillBook)    
			{
				changeState(eMoleculeState.SubmitNormal);
			}
		}
		
		// The cell's own depth change runs last, in both directions.
		if(m_SkillCell != null)
			m_SkillCell.GetComponent<LMHSkillUI_Cell>().ChangeDepth(bUp);

	}
}
