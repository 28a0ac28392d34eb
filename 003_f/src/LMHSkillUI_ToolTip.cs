/*
 * Builds a skill tooltip's text from the skill's name, level, description, element and resource
 * lines, joined by tabs. The parent panel stays almost transparent until the next Update. Update
 * then shows the balloon sprite that matches the direction, moves the tooltip for the right-hand
 * direction using the label width, and restores full alpha.
 */
using UnityEngine;

public class LMHSkillUI_ToolTip : MonoBehaviour 
{
	public UISprite[] m_Sprite_Balloon;
	public PAUILabel m_Label_SkillInfo;

	/// <summary>
	/// Set at the end of Initialize and cleared by Update, so the layout step runs once per
	/// Initialize.
	/// </summary>
	bool m_initialized;
	DirectionType m_Type;

	public enum DirectionType
	{
		FromLeft = 0,
		FromRight,
	}

	public void Initialize(LMHGameData_Skill.cSkillGroup skillGroup, DirectionType type)
	{
		m_initialized = false;

		// Hides the tooltip during setup. When skillGroup is null, the method returns here with
		// m_initialized still false, so Update never restores the alpha.
		transform.parent.GetComponent<UIPanel>().alpha = 0.01f;

		if (skillGroup == null)
			return;

		gameObject.SetActive(true);

		m_Sprite_Balloon[0].gameObject.SetActive(false);
		m_Sprite_Balloon[1].gameObject.SetActive(false);

		// Skill Name	Skill Info
		string strInfoText = string.Format("{0} Lv.{1}", 
		                                   PADataManager.Instance.GetText(PADataManager.PADataType.SkillText, string.Format("GID_{0}", skillGroup.m_uiGroupID)), 
		                                   skillGroup.m_nCurrentLevel);

		string strDescription = string.Empty;
		strDescription = PADataManager.Instance.GetTextsBySkillId(skillGroup.m_arcaSkillInfo.skill_id, 
		                                                            PADataManager.Instance.GetText(PADataManager.PADataType.SkillText, 
		                                                                                             string.Format("GID_{0}_NAME", skillGroup.m_uiGroupID)));

		// Each section is appended after a tab only when its text is not empty.
		if (string.Compare(strDescription, string.Empty) != 0)
			strInfoText = string.Format("{0}\t{1}", strInfoText, strDescription);

		// Elemental	
		strDescription = PADataManager.Instance.GetText(PADataManager.PADataType.SkillText, "3626");
		// The none element clears the text so no element line is added. An unlisted value falls to
		// default and keeps the prefix text alone, which is then appended.
		switch (skillGroup.m_SkillData.m_ELEMENTAL)
		{
		case LMHDataDefine.eElemental.fire:
			strDescription = string.Format("{0}{1}", strDescription, PADataManager.Instance.GetText(PADataManager.PADataType.SkillText, "3645"));
			break;
		case LMHDataDefine.eElemental.earth:
			strDescription = string.Format("{0}{1}", strDescription, PADataManager.Instance.GetText(PADataManager.PADataType.SkillText, "3674"));
			break;
		case LMHDataDefine.eElemental.water:
			strDescription = string.Format("{0}{1}", strDescription, PADataManager.Instance.GetText(PADataManager.PADataType.SkillText, "3705"));
			break;
		case LMHDataDefine.eElemental.wind:
			strDescription = string.Format("{0}{1}", strDescription, PADataManager.Instance.GetText(PADataManager.PADataType.SkillText, "3736"));
			break;
		case LMHDataDefine.eElemental.none:
			strDescription = string.Empty;
			break;
		default:
		break;
		}
		
		if (string.Compare(strDescription, string.Empty) != 0)
			strInfoText = string.Format("{0}\t{1}", strInfoText, strDescription);


		// RecourceInfo
		strDescription = PADataManager.Instance.GetText(PADataManager.PADataType.SkillText, string.Format("3765", skillGroup.m_uiGroupID));
		strDescription = PADataManager.Instance.GetTextsBySkillId(skillGroup.m_arcaSkillInfo.skill_id, strDescription);

		if (string.Compare(strDescription, string.Empty) != 0)
			strInfoText = string.Format("{0}\t{1}{2}", strInfoText, 
			                            PADataManager.Instance.GetText(PADataManager.PADataType.SkillText, "3794"), strDescription);

		m_Label_SkillInfo.text = strInfoText;
		m_Type = type;
		m_initialized = true;
	}

	/// <summary>
	/// Runs a frame after Initialize, once the label holds its new text, so the width read by
	/// UpdateToolTip_FromRight matches that text.
	/// </summary>
	void Update()
	{
		if (m_initialized == false)
			return;

		if (m_initialized == true)
		{
			m_initialized = false;

			switch (m_Type)
			{
			case DirectionType.FromLeft:
				UpdateToolTip_FromLeft();
				break;
			case DirectionType.FromRight:
				UpdateToolTip_FromRight();
				break;
			}

			transform.parent.GetComponent<UIPanel>().alpha = 1f;
		}
	}

	public void UpdateToolTip_FromLeft()
	{
		m_Sprite_Balloon[0].gameObject.SetActive(true);
		m_Sprite_Balloon[1].gameObject.SetActive(false);
	}

	public void UpdateToolTip_FromRight()
	{
		m_Sprite_Balloon[0].gameObject.SetActive(false);
		m_Sprite_Balloon[1].gameObject.SetActive(true);
		
		// Keeps the balloon's right edge fixed as the label grows. For example, a width of 150
		// gives x = 50, and a width of 260 gives x = -60.
		int nXPos = 0 + (200 - (int)m_Label_SkillInfo.width);
		gameObject.transform.localPosition = new Vector3(nXPos, transform.localPosition.y, transform.localPosition.z);
	}
}
