using UnityEngine;
using dranotra;

/// <summary>
/// One row of the quest or achievement list; holds either a Quest or an Achievement and maps its
/// fields onto labels, icon and gauge.
/// </summary>
public class LMHQuestUI_Cell : MonoBehaviour {
    public enum CellInfoType {
        Quest,
        Achievement,
    }

    public UISprite m_Sprite_FrameBg;

    public PAUILabel m_Label_QuestDescription;
    public PAUILabel m_Label_Reward;
    public UISprite m_Sprite_Icon;
    public PAUILabel m_Label_Counting;
    public UIProgressBar m_Gauge_Counting;

    public GameObject m_GO_ProgressComplete;
    public GameObject m_GO_RewardComplete;

    // Variables
    private Quest m_questInfo = null;
    private Achievement m_achievementInfo = null;

    /// <summary>
    /// Set true only when a quest in PROGRSS status has reached its target count; achievement rows
    /// never set it.
    /// </summary>
    private bool m_bIsProgressComplete = false;

    #region Property {
    public Quest QuestInfo {
        get { return m_questInfo; }
    }

    public Achievement AchievementInfo {
        get { return m_achievementInfo; }
    }

    public bool IsProgressComplete {
        get { return m_bIsProgressComplete; }
    }
    #endregion Property }

    #region State Public Function {
    /// <summary>
    /// Resets the completion flag first so a reused cell does not keep the previous quest's state.
    /// </summary>
    public void Initialize(Quest quest) {
        m_questInfo = quest;
        m_bIsProgressComplete = false;

        // Quest Type Mapping
        setText_TitleDescription(PADataManager.PADataType.QuestText, m_questInfo.quest_type.ToString());

        // Shown here because rows are reused between quests and achievements.
        m_Label_Reward.gameObject.SetActive(true);
        // Quest Reward Mapping
        setText_RewardDescription(PADataManager.PADataType.QuestText, m_questInfo.reward_type.ToString(), (int)m_questInfo.reward_amount); 

        setIcon_Quest(m_questInfo.quest_type);
        setProgressStat_Quest();
    }

    /// <summary>
    /// Clears m_questInfo and the completion flag, so a cell that held a quest does not keep that
    /// quest's state.
    /// </summary>
    public void Initialize(Achievement ahievement) {
        m_achievementInfo = ahievement;
        m_questInfo = null;
        m_bIsProgressComplete = false;

        // Debug
        Debug.Log("-------------------- Achievement Info --------------------");

        Debug.Log("achievement_id : " + m_achievementInfo.achievement_id); // 해당 업적의 ID
        Debug.Log("achievement_type : " + m_achievementInfo.achievement_type); // 해당 업적의 타입 (Achievement.eAchievementType)
        Debug.Log("asset_id : " + m_achievementInfo.asset_id); // 해당 업적의 에셋 아이디
        Debug.Log("quantity : " + m_achievementInfo.quantity);
        Debug.Log("requirement_quantity : " + m_achievementInfo.requirement_quantity);
        Debug.Log("criteria_level : " + m_achievementInfo.criteria_level);
        Debug.Log("max_criteria_level : " + m_achievementInfo.max_criteria_level);
        Debug.Log("display_type : " + m_achievementInfo.display_type); // 업적 UI 텍스트 타입 (Achievement.eDisplayType)

        Debug.Log("-------------------- Achievement Info --------------------");

        setText_TitleDescription(PADataManager.PADataType.AchievementText, m_achievementInfo.achievement_type.ToString());
        setText_RewardDescription();
        setIcon_Achievement(m_achievementInfo.achievement_type);
    }

    /// <summary>
    /// Show and Hide are no-ops after this, since both test the stored info for null. The
    /// completion flag is reset too, so a cleared row no longer counts as a finished quest.
    /// </summary>
    public void Clear() {
        m_questInfo = null;
        m_achievementInfo = null;
        m_bIsProgressComplete = false;
    }

    /// <summary>
    /// Activates the row only when it holds data of the requested kind; an empty row stays as it
    /// was.
    /// </summary>
    public void Show(CellInfoType infoType) {
        switch (infoType) {
            case CellInfoType.Quest: {
                    if (m_questInfo != null) {
                        gameObject.SetActive(true);
                    }
                }
                break;
            case CellInfoType.Achievement: {
                    if (m_achievementInfo != null) {
                        gameObject.SetActive(true);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Hides only rows holding data of the given kind, so rows of the other kind are left visible.
    /// </summary>
    public void Hide(CellInfoType infoType) {
        switch (infoType) {
            case CellInfoType.Quest: {
                    if (m_questInfo != null) {
                        gameObject.SetActive(false);
                    }
                }
                break;
            case CellInfoType.Achievement: {
                    if (m_achievementInfo != null) {
                        gameObject.SetActive(false);
                    }
                }
                break;
        }
    }
    #endregion State Public Function }

    #region Private Function {
    /// <summary>
    /// Quest rows whose reward is already collected get the same text colour at alpha 120 instead
    /// of 255; achievement-only rows keep their current colour.
    /// </summary>
    private void setText_TitleDescription(PADataManager.PADataType dataType, string str) {
        m_Label_QuestDescription.text = PADataManager.Instance.GetText(dataType, str);

        if (m_questInfo != null) {
            switch (m_questInfo.status) {
                case Quest.eQuestStatus.QUEST_STATUS_REWARDED:
                    m_Label_QuestDescription.color = new Color32(253, 243, 213, 120);
                    break;
                default:
                    m_Label_QuestDescription.color = new Color32(253, 243, 213, 255);
                    break;
            }
        }
    }

    /// <summary>
    /// The text always comes from QuestText; dataType is not read. An amount of zero or less shows
    /// the reward name alone, e.g. "Gold x 5" versus "Gold".
    /// </summary>
    private void setText_RewardDescription(PADataManager.PADataType dataType, string str, int amount) {
        string rewardTypeStr = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, str);
        if (amount > 0) {
            m_Label_Reward.text = string.Format("{0} x {1}", rewardTypeStr, amount);
        }
        else {
            m_Label_Reward.text = string.Format("{0}", rewardTypeStr);
        }

        if (m_questInfo != null) {
            switch (m_questInfo.status) {
                case Quest.eQuestStatus.QUEST_STATUS_REWARDED:
                    m_Label_Reward.color = new Color32(253, 243, 213, 120);
                    break;
                default:
                    m_Label_Reward.color = new Color32(253, 243, 213, 255);
                    break;
            }
        }
    }

    /// <summary>
    /// Achievement rows show a fixed text pair per type instead of a reward amount; an unlisted
    /// type leaves the label empty.
    /// </summary>
    private void setText_RewardDescription() {
        string strContent = string.Empty;

        switch (m_achievementInfo.achievement_type) {
#if false // eAchievementType has no types of these meanings
            case Achievement.eAchievementType.TOUCH_COUNTS: {
                    strContent = string.Format("{0} {1}",
                        PADataManager.Instance.GetText(PADataManager.PADataType.AchievementText, "ACHI_TOUCH_1"),
                        PADataManager.Instance.GetText(PADataManager.PADataType.AchievementText, "ACHI_DESC_2"));
                }
                break;
            case Achievement.eAchievementType.ROLL_COUNTS: {
                    strContent = string.Format("{0} {1}",
                        PADataManager.Instance.GetText(PADataManager.PADataType.AchievementText, "ACHI_TOUCH_1"),
                        PADataManager.Instance.GetText(PADataManager.PADataType.AchievementText, "ACHI_DESC_2"));
                }
                break;
            case Achievement.eAchievementType.ATTENDANCE_CHECK: {
                    strContent = string.Format("{0} {1}",
                        PADataManager.Instance.GetText(PADataManager.PADataType.AchievementText, "ACHI_TOUCH_1"),
                        PADataManager.Instance.GetText(PADataManager.PADataType.AchievementText, "ACHI_DESC_1"));
                }
                break;
            case Achievement.eAchievementType.REACT_COUNTS: {
                    strContent = string.Format("{0} {1}",
                        PADataManager.Instance.GetText(PADataManager.PADataType.AchievementText, "ACHI_TOUCH_1"),
                        PADataManager.Instance.GetText(PADataManager.PADataType.AchievementText, "ACHI_DESC_1"));
                }
                break;
            case Achievement.eAchievementType.MOVE_DISTANCE: {
                    strContent = string.Format("{0} {1}",
                        PADataManager.Instance.GetText(PADataManager.PADataType.AchievementText, "ACHI_TOUCH_1"),
                        PADataManager.Instance.GetText(PADataManager.PADataType.AchievementText, "ACHI_DESC_2"));
                }
                break;
#endif
        }
        m_Label_Reward.text = strContent;
    }

    /// <summary>
    /// Unknown quest types hide the icon rather than keep a sprite left from an earlier use of the
    /// cell.
    /// </summary>
    private void setIcon_Quest(Quest.eQuestType type) {
        m_Sprite_Icon.gameObject.SetActive(true);

        switch (type) {
#if false // eQuestType has no types of these meanings
            case Quest.eQuestType.NORMAL_QUEST: {
                    m_Sprite_Icon.spriteName = "UIicon_quest02_13";
                }
                break;
            case Quest.eQuestType.FARM_QUEST: {
                    m_Sprite_Icon.spriteName = "UIicon_quest02_05";
                }
                break;
            case Quest.eQuestType.KILLOFFENDER_QUEST: {
                    m_Sprite_Icon.spriteName = "UIicon_quest02_03";
                }
                break;
#endif
            case Quest.eQuestType.QUEST_TYPE_CLEAR_BOSS_STAGE: {
                    m_Sprite_Icon.spriteName = "UIicon_quest02_06";
                }
                break;
#if false // eQuestType has no types of these meanings
            case Quest.eQuestType.KILLOFPVP_QUEST: {
                    m_Sprite_Icon.spriteName = "UIicon_quest02_08";
                }
                break;
            case Quest.eQuestType.KILLOFTEAMPVP_QUEST: {
                    m_Sprite_Icon.spriteName = "UIicon_quest02_09";
                }
                break;
            case Quest.eQuestType.TAKEDAMAGE_QUEST: {
                    m_Sprite_Icon.spriteName = "UIicon_quest02_10";
                }
                break;
            case Quest.eQuestType.ROLLOFLMAP_QUEST: {
                    m_Sprite_Icon.spriteName = "UIicon_quest02_11";
                }
                break;
#endif
            default: {
                    m_Sprite_Icon.gameObject.SetActive(false); // hide
                }
                break;
        }
    }

    /// <summary>
    /// TOUCH_COUNTS and ATTENDANCE_CHECK share one sprite. Unknown types hide the icon.
    /// </summary>
    private void setIcon_Achievement(Achievement.eAchievementType type) {
        m_Sprite_Icon.gameObject.SetActive(true);

        switch (type) {
#if false // eAchievementType has no types of these meanings
            case Achievement.eAchievementType.ROLL_COUNTS: {
                    m_Sprite_Icon.spriteName = "UIicon_achievement02_07";
                }
                break;
            case Achievement.eAchievementType.TOUCH_COUNTS: {
                    m_Sprite_Icon.spriteName = "UIicon_achievement02_05";
                }
                break;
            case Achievement.eAchievementType.REACT_COUNTS: {
                    m_Sprite_Icon.spriteName = "UIicon_achievement02_06";
                }
                break;
            case Achievement.eAchievementType.MOVE_DISTANCE: {
                    m_Sprite_Icon.spriteName = "UIicon_achievement02_08";
                }
                break;
            case Achievement.eAchievementType.ATTENDANCE_CHECK: {
                    m_Sprite_Icon.spriteName = "UIicon_achievement02_05";
                }
                break;
#endif
            default: {
                    m_Sprite_Icon.gameObject.SetActive(false); // hide
                }
                break;
        }
    }

    private void setProgressStat_Quest() {
        m_Label_Counting.text = string.Format("{0} / {1}", m_questInfo.current_counts, m_questInfo.target_counts);

        // Float division: 3 of 4 gives 0.75. A target of zero yields infinity or NaN, not an
        // exception.
        m_Gauge_Counting.value = (float)m_questInfo.current_counts / (float)m_questInfo.target_counts;
        // An empty gauge is made fully transparent so no sliver of foreground shows at zero.
        if (m_Gauge_Counting.value <= 0.0F) {
            m_Gauge_Counting.foregroundWidget.alpha = 0.0F;
        }
        else {
            m_Gauge_Counting.foregroundWidget.alpha = 1.0F;
        }

        // Other statuses leave both markers as the previous use of the cell set them.
        switch (m_questInfo.status) {
            case Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS:
                // Counts at or over target show the completion marker even while the server still
                // reports PROGRSS.
                if (m_questInfo.current_counts >= m_questInfo.target_counts) {
                    m_GO_ProgressComplete.SetActive(true);
                    m_bIsProgressComplete = true;
                }
                else {
                    m_GO_ProgressComplete.SetActive(false);
                }
                m_GO_RewardComplete.SetActive(false);
                break;
            case Quest.eQuestStatus.QUEST_STATUS_REWARDED:
                m_GO_ProgressComplete.SetActive(false);
                m_GO_RewardComplete.SetActive(true);
                break;
        }

        if(m_questInfo != null) {
            switch (m_questInfo.status) {
                case Quest.eQuestStatus.QUEST_STATUS_REWARDED:
                    m_Label_Counting.color = new Color32(253, 243, 213, 120);
                    break;
                default:
                    m_Label_Counting.color = new Color32(253, 243, 213, 255);
                    break;
            }
        }
    }

    private void setProgressState_Achievement() {

    }
    #endregion Private Function }
}
