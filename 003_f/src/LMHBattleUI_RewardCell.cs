/*
 * Fills one reward row of the battle result screen with an icon and two text labels, keeping
 * exactly one of the two icon widgets visible: the atlas sprite (UISprite) or a localized Unity
 * sprite (UI2DSprite). The manual initializers take ready-made texts, while Initialize derives the
 * icon name and texts from an ItemInfo and hides the whole cell when the item id matches none of
 * its cases.
 */
using UnityEngine;
using dranotra;

public class LMHBattleUI_RewardCell : MonoBehaviour {
	
	public UISprite m_Sprite_ItemIcon;
	public UI2DSprite m_Sprite_ItemIcon_UnitySprite;
	public PAUILabel m_Label_ItemTitle;
	public PAUILabel m_Label_ItemName;
	
	/// <summary>
	/// Shows the atlas icon and hides the Unity-sprite icon, so a cell reused after
	/// InitializeManual_UnitySprite does not show both.
	/// </summary>
	public void InitializeManual(string strIconSpriteName, string strTitle, string strName){
		this.gameObject.SetActive(true);
		m_Sprite_ItemIcon_UnitySprite.gameObject.SetActive(false);
		m_Sprite_ItemIcon.gameObject.SetActive(true);
		m_Sprite_ItemIcon.spriteName = strIconSpriteName;
		m_Label_ItemTitle.text = strTitle;
		m_Label_ItemName.text = strName;
	}
	public void InitializeManual_UnitySprite(string strIconSpriteName, string strTitle, string strName){
		this.gameObject.SetActive(true);
		m_Sprite_ItemIcon_UnitySprite.gameObject.SetActive(true);
		// The sprite is looked up by name through the asset bundle manager's localization lookup,
		// not from an atlas.
		m_Sprite_ItemIcon_UnitySprite.sprite2D = LMHAssetBundleManager.Instance.FindLocalizationSprite(strIconSpriteName);
		m_Sprite_ItemIcon.gameObject.SetActive(false);
		m_Label_ItemTitle.text = strTitle;
		m_Label_ItemName.text = strName;
	}
	
	/// <summary>
	/// Unlike the manual variants, each branch decides whether the cell is active, so a reused cell
	/// given an unmatched id ends up hidden. The three exact-id checks run before the below-10000
	/// range test. The icon name is the id appended to a fixed prefix, so id 10002 gives
	/// Battle_ResultUI_item_icon_10002.
	/// </summary>
	public void Initialize(ItemInfo itemInfo){
		m_Sprite_ItemIcon_UnitySprite.gameObject.SetActive(false);
		m_Sprite_ItemIcon.gameObject.SetActive(true);
		
		
		if(itemInfo.name_id == 10000)
		{
			this.gameObject.SetActive(true);
			m_Sprite_ItemIcon.spriteName = string.Format("Battle_ResultUI_item_icon_{0}", itemInfo.name_id);
			m_Label_ItemTitle.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, 363);
			// The looked-up text is used as a format string, with the amount passed as argument
			// {0}.
			m_Label_ItemName.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, 376), itemInfo.amount);
		}
		else if(itemInfo.name_id == 10002)
		{
			this.gameObject.SetActive(true);
			m_Sprite_ItemIcon.spriteName = string.Format("Battle_ResultUI_item_icon_{0}", itemInfo.name_id);
			m_Label_ItemTitle.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, 363);
			m_Label_ItemName.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, 417), itemInfo.amount);
		}
		else if(itemInfo.name_id == 20000)
		{
			this.gameObject.SetActive(true);
			m_Sprite_ItemIcon.spriteName = string.Format("Battle_ResultUI_item_icon_{0}", itemInfo.name_id);
			m_Label_ItemTitle.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, 552);
			m_Label_ItemName.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, 472), itemInfo.amount);
		}
		else if(itemInfo.name_id < 10000)
		{
			this.gameObject.SetActive(true);
			m_Sprite_ItemIcon.spriteName = string.Format("Battle_ResultUI_item_icon_{0}", itemInfo.name_id);
			m_Label_ItemTitle.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, 519);
			m_Label_ItemName.text = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetItemName(itemInfo);
		}
		else
		{
			// Ids of 10000 or more other than the three listed, such as 10001, land here.
			this.gameObject.SetActive(false);
		}
	}
}
