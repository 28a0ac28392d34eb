/*
 * Displays one skill slot for a skill group: an icon chosen by group id, a level label, a
 * selection mark and a remove button. A null group marks an empty slot, and for it every id and
 * level getter returns 0. Initialize fills or clears the slot, and the other methods then adjust
 * its selection, draw depth, remove button and learned dimming.
 */
using UnityEngine;

public class LMHSkillUI_Cell : MonoBehaviour {

    public UISprite m_Skill_Frame;
    public UISprite m_Skill_Icon;
    public PAUILabel m_Label_SkillLevel;
    public UISprite m_SelectingMark;

    public LMUIButtonScale m_Button_Remover;

    private LMHGameData_Skill.cSkillGroup m_skillGroup;

    public uint SkillID
    {
        get
        {
            if (m_skillGroup == null)
                return 0;

            return m_skillGroup.m_arcaSkillInfo.skill_id;
        }
    }

    public uint SkillGroupID
    {
        get
        {
            if (m_skillGroup == null)
                return 0;

            return m_skillGroup.m_uiGroupID;
        }
    }
    
    public int CurSkillLevel
    {
        get
        {
            if (m_skillGroup == null)
                return 0;

            return m_skillGroup.m_nCurrentLevel;
        }
    }

    public uint NextSkillID
    {
        get
        {
            if (m_skillGroup == null)
                return 0;

            return m_skillGroup.m_arcaSkillInfo.next_skill_id;
        }
    }

    public LMHGameData_Skill.cSkillGroup SkillGroup
    {
        get { return m_skillGroup;}
    }

    public void Initialize(LMHGameData_Skill.cSkillGroup skillGroup)
    {
        m_skillGroup = skillGroup;
        // The remove button is hidden on every Initialize, whether the slot is being filled or
        // emptied.
        SetVisible_Removers(false);

        if (skillGroup == null)
        {
            SetActive(false);
            if (m_Label_SkillLevel != null)
                m_Label_SkillLevel.gameObject.SetActive(false);
            if (m_SelectingMark != null)
                m_SelectingMark.gameObject.SetActive(false);
            return;
        }

        if (m_Skill_Icon != null)
        {
            m_Skill_Icon.gameObject.SetActive(true);

            // Icon sprite names follow the group id, so group 12 uses UI_InGame_1_Skill_Se_12.
            string strSpriteName = string.Format("UI_InGame_1_Skill_Se_{0}", skillGroup.m_uiGroupID);
            m_Skill_Icon.spriteName = strSpriteName;
        }

        if (m_Label_SkillLevel != null)
        {
            // A level of 0 or below hides the label rather than showing 0.
            if (skillGroup.m_nCurrentLevel <= 0)
            {
                m_Label_SkillLevel.gameObject.SetActive(false);
            }
            else
            {
                m_Label_SkillLevel.gameObject.SetActive(true);
                m_Label_SkillLevel.text = skillGroup.m_nCurrentLevel.ToString();
            }
        }

        if (m_SelectingMark != null)
        {
            m_SelectingMark.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows or hides only the icon, not the cell's own GameObject.
    /// </summary>
    public void SetActive(bool bActive)
    {
        if (bActive)
        {
            if (m_Skill_Icon != null)
            {
                m_Skill_Icon.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_Skill_Icon != null)
            {
                m_Skill_Icon.gameObject.SetActive(false);
            }
        }
    }

    public void SetVisibleSelectingMark(bool bVisible)
    {
        if (m_SelectingMark == null)
            return;

        if (!bVisible)
        {
            m_SelectingMark.gameObject.SetActive(false);
        }
        else
        {
            // Every tweener on the mark restarts from its beginning, so selecting the slot again
            // replays the animation.
            UITweener[] tweeners = m_SelectingMark.GetComponents<UITweener>();

            if (tweeners == null)
                return;

            for (int i = 0; i < tweeners.Length; i++)
            {
                tweeners[i].ResetToBeginning();
                tweeners[i].PlayForward();
            }

            m_SelectingMark.gameObject.SetActive(true);
        }
    }



    public void ChangeDepth(bool bUp)
    {
        // Raising adds 1000 to each depth, from 3, 4 and 5 to 1003, 1004 and 1005, which keeps the
        // frame above the cell and the icon above the frame; a UIWidget must be on this
        // GameObject.
        if (bUp)
        {
            gameObject.GetComponent<UIWidget>().depth = 1003;
            m_Skill_Frame.depth = 1004;
            m_Skill_Icon.depth = 1005;
        }
        else
        {
            gameObject.GetComponent<UIWidget>().depth = 3;
            m_Skill_Frame.depth = 4;
            m_Skill_Icon.depth = 5;
        }
    }

    public void SetVisible_Removers(bool bVisible)
    {
        if (m_Button_Remover != null)
        {
            m_Button_Remover.gameObject.SetActive(bVisible);
        }
    }

    public void Toggle_Remover()
    {
        if (m_Button_Remover == null)
            return;

        if (m_Button_Remover.gameObject.activeSelf)
        {
            m_Button_Remover.gameObject.SetActive(false);
        }
        else
        {
            m_Button_Remover.gameObject.SetActive(true);

        }
    }

    public void ClearAfterRemove()
    {
        // Only the data is cleared, so the getters return 0 afterwards, but the icon and labels
        // keep their look until Initialize runs again.
        m_skillGroup = null;
    }

    public void NotYetLearned()
    {
        // Dims the frame and icon to 20% opacity; AlreadyLearned restores full opacity.
        m_Skill_Frame.alpha = 0.2f;
        m_Skill_Icon.alpha = 0.2f;
    }

    public void AlreadyLearned()
    {
        m_Skill_Frame.alpha = 1.0f;
        m_Skill_Icon.alpha = 1.0f;
    }


}
