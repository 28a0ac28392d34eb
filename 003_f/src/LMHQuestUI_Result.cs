/*
 * Shows a single quest reward result. Each public ShowResult_ method writes a localized title and
 * description, picks one of two icon widgets, and ends in showResult, which activates the panel
 * and calls LMHBattle.Instance.MakeNewEmitter2. Exp uses the Unity sprite widget loaded through
 * the localization asset bundle; every other reward uses the atlas sprite widget. Each method
 * switches the other icon widget off, so calls in any order leave only one icon visible.
 */
using UnityEngine;
using dranotra;

public class LMHQuestUI_Result : MonoBehaviour {
    public UILabel m_UILabel_ResultName;
    public UILabel m_UILabel_ResultDesc;
    public UISprite m_UISprite_Icon;
    public UI2DSprite m_UISprite_Icon_UnitySprite;

    #region Private Function
    /// <summary>
    /// Last step of every public method here, after the labels and icon are set.
    /// </summary>
    private void showResult() {
        gameObject.SetActive(true);

        LMHBattle.Instance.MakeNewEmitter2();
    }
    #endregion Private Function

    #region Public Function
    public void ShowResult_Exp(ulong ulExp) {
        m_UILabel_ResultName.text = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, "QUEST_RWD_EXP");
        // The CommonText entry is used as a format string with the amount as argument {0}; an
        // entry without a placeholder shows no amount.
        m_UILabel_ResultDesc.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "TUTO_MSG3"), ulExp);

        m_UISprite_Icon.gameObject.SetActive(false);
        m_UISprite_Icon_UnitySprite.gameObject.SetActive(true);
        m_UISprite_Icon_UnitySprite.sprite2D = LMHAssetBundleManager.Instance.FindLocalizationSprite("UIicon_quest01_04");
        // MakePixelPerfect runs after the sprite is assigned so the widget takes that sprite's
        // size.
        m_UISprite_Icon_UnitySprite.MakePixelPerfect();

        showResult();
    }

    public void ShowResult_Crystal(ulong ulCrystal) {
        m_UILabel_ResultName.text = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, "QUEST_RWD_GSTAL");
        m_UILabel_ResultDesc.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "TUTO_MSG2"), ulCrystal);

        m_UISprite_Icon.gameObject.SetActive(true);
        m_UISprite_Icon_UnitySprite.gameObject.SetActive(false);
        m_UISprite_Icon.spriteName = "UIicon_quest01_03";
        m_UISprite_Icon.MakePixelPerfect();

        showResult();
    }

    public void ShowResult_Tam(ulong ulTam) {
        m_UILabel_ResultName.text = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, "QUEST_RWD_TAM");
        m_UILabel_ResultDesc.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "CHECK_FARM_NUM"), ulTam);

        m_UISprite_Icon.gameObject.SetActive(true);
        m_UISprite_Icon_UnitySprite.gameObject.SetActive(false);
        m_UISprite_Icon.spriteName = "UIicon_weapon01_200";
        m_UISprite_Icon.MakePixelPerfect();

        showResult();
    }

    public void ShowResult_Weapon(ItemInfo itemInfo) {
        m_UILabel_ResultName.text = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, "QUEST_RWD_WEAPON");
        // ItemName
        string itemName = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetItemName(itemInfo);
        m_UILabel_ResultDesc.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "TUTO_MSG7"), itemName);

        m_UISprite_Icon.gameObject.SetActive(true);
        m_UISprite_Icon_UnitySprite.gameObject.SetActive(false);
        // The atlas sprite name is built from name_id, e.g. name_id 5 gives UIicon_weapon01_5.
        m_UISprite_Icon.spriteName = string.Format("UIicon_weapon01_{0}", itemInfo.name_id);
        m_UISprite_Icon.MakePixelPerfect();

        showResult();
    }

    /// <summary>
    /// Scroll and ticket results take no amount; their description texts are used as they are, not
    /// as format strings.
    /// </summary>
    public void ShowResult_Scroll() {
        m_UILabel_ResultName.text = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, "QUEST_RWD_COMP");
        m_UILabel_ResultDesc.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "TUTO_MSG10");

        m_UISprite_Icon.gameObject.SetActive(true);
        m_UISprite_Icon_UnitySprite.gameObject.SetActive(false);
        m_UISprite_Icon.spriteName = "UIicon_quest01_08";
        m_UISprite_Icon.MakePixelPerfect();

        showResult();
    }

    public void ShowResult_Ticket() {
        m_UILabel_ResultName.text = PADataManager.Instance.GetText(PADataManager.PADataType.QuestText, "QUEST_RWD_RANKTK");
        m_UILabel_ResultDesc.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "TUTO_MSG9");

        m_UISprite_Icon.gameObject.SetActive(true);
        m_UISprite_Icon_UnitySprite.gameObject.SetActive(false);
        m_UISprite_Icon.spriteName = "UIicon_quest01_14";
        m_UISprite_Icon.MakePixelPerfect();

        showResult();
    }
    #endregion Public Function
}
