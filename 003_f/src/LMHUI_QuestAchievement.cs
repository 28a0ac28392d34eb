/*
 * Runs the quest and achievement book screen and loads its data in a fixed chain.
 * DoRequestQuestList asks the network for quests; the quest reply fills the quest book and only
 * then requests achievements; the achievement reply fills the achievement book and tells the
 * normal battle UI that the lists are complete. Showing the screen always opens the quest tab. The
 * two tab buttons switch books through changeState, and other buttons close the screen or the
 * quest book's result view, routed by GameObject name.
 */
using UnityEngine;
using System.Collections.Generic;
using dranotra;

public class LMHUI_QuestAchievement : MonoBehaviour {
    // Enumerator
    public enum QuestAchievementState {
        Quest_Normal,
        Quest_Popup,

        Achievement_Normal,
        Achievement_Popup,
    }

    public enum InfoType {
        Quest,
        Achievement,
    }

    // UI GameObjects
    public GameObject m_BlackBg;
    public GameObject m_GO_BookBg;

    // quest result
    public LMHBattleUI_NewQuest m_QuestBook;
    public LMHBattleUI_Achievement m_AchievementBook;

    // Control Widget
    public PAUILabel m_Label_Title;

    public LMUIButtonImage m_Button_Quest;
    public LMUIButtonImage m_Button_Achievement;

    //////////////////////////////////////////////////////////////////////////////
    // Quest
    public void DoRequestQuestList() {
        PANetwork.Instance.GetQuestNetwork().DoRequestQuestList(onQuestListComplete);
    }

    /// <summary>
    /// An achievement request is sent only after a quest reply reaches this callback, so this class
    /// never loads achievements on their own.
    /// </summary>
    private void onQuestListComplete(ARCACLIENT_QUEST_LIST_ACK_PACKET ackPacket) { // If success Quest List
        m_QuestBook.Initialize(ackPacket.quests);

        // On receiving Response we need to request Achievement List.
        doRequestAchievementList();
    }

    //////////////////////////////////////////////////////////////////////////////
    // Achievement
    private void doRequestAchievementList() {
        PANetwork.Instance.GetAchievementNetwork().DoRequestAchievementList(onAchievementListComplete);
    }
 
    private void onAchievementListComplete(ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET ackPacket) {
        m_AchievementBook.Initialize(ackPacket.achievements);

        // Called only after both books are filled, so the battle UI is notified with both lists in
        // place.
        LMHBattle.Instance.m_BattleUI_Normal.OnQuestListCompleted();
    }

    //////////////////////////////////////////////////////////////////////////
    public void ShowUI() {
        gameObject.SetActive(true);
        m_BlackBg.SetActive(true);
        m_GO_BookBg.SetActive(true);

        changeType(InfoType.Quest);
    }

    /// <summary>
    /// Hides both books whichever tab was open; a later ShowUI shows only the quest book again.
    /// </summary>
    public void HideUI() {
        m_GO_BookBg.SetActive(false);
        m_QuestBook.HideUI();
        m_AchievementBook.HideUI();
        m_BlackBg.SetActive(false);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Buttons are told apart by exact GameObject name, so renaming a button in the scene stops its
    /// action here without any error; unknown names are ignored.
    /// </summary>
    private void OnButtonClick(GameObject sender) {
        if (string.Compare(sender.name, "Button_End") == 0) {
            Debug.Log("LMHUI_QuestAchievement.cs OnButtonClick Button_End");
            HideUI();
        }
        else if (string.Compare(sender.name, "Button_Instance_Quest_Book") == 0) {
            changeType(InfoType.Quest);
        }
        else if (string.Compare(sender.name, "Button_Instance_Achienment_Book") == 0) {
            changeType(InfoType.Achievement);
        }
        else if (string.Compare(sender.name, "Button_Close") == 0) {
            // Button_Close only closes the quest book's result view and leaves the screen open.
            m_QuestBook.CloseResult();
        }
    }

    private void changeType(InfoType type) {
        switch (type) {
            case InfoType.Quest: {
                    changeState(QuestAchievementState.Quest_Normal);
                }
                break;
            case InfoType.Achievement: {
                    changeState(QuestAchievementState.Achievement_Normal);
                }
                break;
        }
    }

    /// <summary>
    /// Each normal state disables the button of the open tab and enables the other, so only the
    /// hidden book's tab can be pressed.
    /// </summary>
    private void changeState(QuestAchievementState state) {
        switch (state) {
            case QuestAchievementState.Quest_Normal: {
                    m_Label_Title.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "QUEST");
                    m_Button_Quest.DisableButton();
                    m_Button_Achievement.EnableButton();
                    m_QuestBook.ShowUI();
                    m_AchievementBook.HideUI();
                }
                break;
            case QuestAchievementState.Quest_Popup: {
                }
                break;
            case QuestAchievementState.Achievement_Normal: {
                    m_Label_Title.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "ACHIEVEMENT");
                    m_Button_Quest.EnableButton();
                    m_Button_Achievement.DisableButton();
                    m_QuestBook.HideUI();
                    m_AchievementBook.ShowUI();
                }
                break;
            case QuestAchievementState.Achievement_Popup: {
                }
                break;
        }
    }

    /// <summary>
    /// The answer comes entirely from the quest book.
    /// </summary>
    public bool IsQuestOn() {
        return m_QuestBook.IsQuestOn();
    }

    public void Initialize(ARCACLIENT_QUEST_LIST_ACK_PACKET ackPacket) {

    }
}
