/*
 * One quest row in the quest book. Initialize copies a quest's id, reward type and progress into
 * the row, and picks the description text, the reward icon and one of three state objects: in
 * progress, counts reached, or reward taken. LMHBattleUI_Quest reads QuestId and
 * IsProgressComplete to match server updates and to detect quests ready to complete.
 */
using UnityEngine;

using dranotra;

public class LMHBattleUI_QuestCell : MonoBehaviour
{	
	public GameObject m_GO_InProgress;
	public GameObject m_GO_ProgressComplete;
	public GameObject m_GO_RewardComplete;
	
	public PAUILabel  m_Label_QuestDescription;
	public UISprite   m_Sprite_Icon;
	public UI2DSprite m_Sprite_Icon_UnitySprite;
	public PAUILabel  m_Label_Reward;
	public PAUILabel  m_Label_Counting;
	
	public LMUIButtonScale m_Button_Complete;
	
	private uint   m_questId;
	private Quest.eQuestRewardType m_rewardType;
	/// <summary>
	/// Set only by Initialize. It is true only for an in-progress quest whose count has reached its
	/// target.
	/// </summary>
	private bool   m_bIsProgressComplete;
	
	public uint QuestId
	{
		get
		{
			return m_questId;
		}
	}
	
	public Quest.eQuestRewardType RewardType
	{
		get
		{
			return m_rewardType;
		}
	}
	
	public bool IsProgressComplete
	{
		get
		{
			return m_bIsProgressComplete;
		}
	}
	
	public void Initialize(Quest quest)
	{
		m_questId = quest.quest_id;
		m_rewardType = quest.reward_type;
		
		// The description text key is the quest_type enum name.
		m_Label_QuestDescription.text = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, quest.quest_type.ToString());
		
		// The atlas icon is the default, and only experience rewards switch to the 2D sprite. A
		// reward type with no case keeps whatever sprite name and size the atlas icon already had.
		m_Sprite_Icon.gameObject.SetActive(true);
		m_Sprite_Icon_UnitySprite.gameObject.SetActive(false);
		
		switch (m_rewardType)
		{
		case Quest.eQuestRewardType.QUEST_REWARD_TYPE_WEAPON:
			m_Sprite_Icon.spriteName = "icon_raffleequip";
			m_Sprite_Icon.width = 70;
			m_Sprite_Icon.height = 70;
			break;
		case Quest.eQuestRewardType.QUEST_REWARD_TYPE_CRYSTAL:
			m_Sprite_Icon.spriteName = "ui_icon_crystal";
			m_Sprite_Icon.width = 60;
			m_Sprite_Icon.height = 60;
			break;
		case Quest.eQuestRewardType.QUEST_REWARD_TYPE_ACCOUNT_EXP:
			m_Sprite_Icon.gameObject.SetActive(false);
			m_Sprite_Icon_UnitySprite.gameObject.SetActive(true);
			m_Sprite_Icon_UnitySprite.sprite2D = LMHAssetBundleManager.Instance.FindLocalizationSprite("icon_exp");
			m_Sprite_Icon_UnitySprite.width = 52;
			m_Sprite_Icon_UnitySprite.height = 52;
			break;
		case Quest.eQuestRewardType.QUEST_REWARD_TYPE_RAFFLE_TICKET:
			m_Sprite_Icon.spriteName = "icon_ticket";
			m_Sprite_Icon.width = 96;
			m_Sprite_Icon.height = 75;
			break;
		case Quest.eQuestRewardType.QUEST_REWARD_TYPE_TAM_POINT:
			m_Sprite_Icon.spriteName = "ui_icon_tam";
			m_Sprite_Icon.width = 50;
			m_Sprite_Icon.height = 50;
			break;
		case Quest.eQuestRewardType.QUEST_REWARD_TYPE_SCROLL:
			m_Sprite_Icon.spriteName = "misc_6";
			m_Sprite_Icon.width = 70;
			m_Sprite_Icon.height = 70;
			break;
		}
		
		string strRScheck = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, quest.reward_type.ToString());
		
		// With reward_amount 50 the label reads "<reward text>: 50"; with 0, only the reward text
		// shows.
		if (quest.reward_amount > 0)
			m_Label_Reward.text = string.Format("{0}: {1}", strRScheck, quest.reward_amount);
		else
			m_Label_Reward.text = string.Format("{0}", strRScheck);
		
		
		// Cleared first so a reused cell does not keep an earlier quest's completion flag.
		m_bIsProgressComplete = false;
		
		if (quest.status == Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS)
		{
			m_Label_Counting.text = string.Format("{0}  /  {1}", quest.current_counts, quest.target_counts);
			
			// 카운팅이 완료 되어 있을 경우
			if (quest.current_counts >= quest.target_counts)
			{
				this.m_GO_InProgress.SetActive(false);
				this.m_GO_ProgressComplete.SetActive(true);
				this.m_GO_RewardComplete.SetActive(false);
				
				m_bIsProgressComplete = true;
			}
			else
			{
				this.m_GO_InProgress.SetActive(true);
				this.m_GO_ProgressComplete.SetActive(false);
				this.m_GO_RewardComplete.SetActive(false);
			}
			
			// Alpha is reset to 1 only for in-progress quests; other statuses keep whatever alpha
			// the widget had.
			gameObject.GetComponent<UIWidget>().alpha = 1.0f;
		}
		else
		{
			// Any status other than in progress shows the reward-taken object and leaves the
			// counting label untouched.
			this.m_GO_InProgress.SetActive(false);
			this.m_GO_ProgressComplete.SetActive(false);
			this.m_GO_RewardComplete.SetActive(true);
		}
	}
	
	public void SetState_Completed()
	{
	}
	
}
