using System.Collections.Generic;
using Tests.Support;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class QuestTests : ServerTest
    {
        readonly LMHUI_QuestAchievement m_Panel;

        public QuestTests()
        {
            LoadedGame.Make();

            // The normal battle UI's quest and achievement panel as its scene makes it: the books'
            // template cells (the quest cell's finish button two levels down), the result panel, the
            // tab buttons with their colliders.
            m_Panel = Scene.Make<LMHUI_QuestAchievement>(p =>
            {
                p.m_QuestBook.m_QuestCell = Cell(p.m_QuestBook.transform);
                LoadedGame.Button(Scene.Child<Transform>(p.m_QuestBook.m_QuestCell.transform, "Buttons"), "Button_NewQuest_Complete", p.m_QuestBook);
                p.m_QuestBook.m_Panel_QuestResult = Scene.Child<LMHQuestUI_Result>(p.m_QuestBook.transform, "Result");
                p.m_AchievementBook.m_AchievementCell = Cell(p.m_AchievementBook.transform);
                p.m_Button_Quest.gameObject.AddComponent<BoxCollider>();
                p.m_Button_Achievement.gameObject.AddComponent<BoxCollider>();
            });
            LMHBattle.Instance.m_BattleUI_Normal.m_QuestAchievement = m_Panel;
            // The battle's normal start, at the end of the panel's chain, selects the current player:
            // the battle UI's labels as its scene gives them, the players as the player bundle does.
            LoadedGame.Labels(LMHBattle.Instance.m_BattleUI_Normal);
            BossScene.Players();
        }

        static LMHQuestUI_Cell Cell(Transform book)
        {
            LMHQuestUI_Cell cell = Scene.Child<LMHQuestUI_Cell>(book, "Cell");
            LoadedGame.Labels(cell);
            cell.m_Gauge_Counting.foregroundWidget = Scene.Child<UISprite>(cell.m_Gauge_Counting.transform, "Foreground");
            return cell;
        }

        // The panel's own chain, as the normal battle UI's start runs it: the quest list to the quest
        // book, the achievement list to the achievement book, then the battle's normal start (with its
        // three players) and the event list; then the book shown.
        List<LMHQuestUI_Cell> OpenQuestBook()
        {
            m_Panel.DoRequestQuestList();
            Assert.True(TestClient.RunUntil(() => !PAGlobalUI.Instance.IsShowingNetworkIndicator()));
            Assert.Equal(PAProtocols.ARCACLIENT_EVENT_LIST_REQ, m_Server.Server.Received[^1]);
            m_Panel.ShowUI();
            return m_Panel.m_QuestBook.m_QuestCells;
        }

        // Quest 1 (done) gives 20 crystals; finishing it brings the weekly quest 7 (4 of 5) to its target.
        // Quest 6 (done) gives 50 exp: from 480 of 500 the grade rises. Quest 5 (done) gives a weapon.
        [Fact]
        public void FinishingDoneQuests_GivesTheirRewards_AndTheBookShowsThemRewarded()
        {
            LoadedGame.Texts(PADataManager.PADataType.CommonText, "TUTO_MSG2", "TUTO_MSG3", "TUTO_MSG7");
            List<LMHQuestUI_Cell> cells = OpenQuestBook();
            Assert.Equal(m_Server.Account.Quests.Count, cells.Count);
            LMHQuestUI_Cell done = cells.Find(c => c.QuestInfo.quest_id == 1);
            LMHQuestUI_Cell weekly = cells.Find(c => c.QuestInfo.quest_id == 7);
            Assert.True(done.IsProgressComplete);
            Assert.False(weekly.IsProgressComplete);

            LoadedGame.Press(done);

            Assert.Equal(170ul, PAGameDataManager.instance.GetCurrentAccount().AccountCrystal);
            Assert.Equal(dranotra.Quest.eQuestStatus.QUEST_STATUS_REWARDED, done.QuestInfo.status);
            Assert.True(done.m_GO_RewardComplete.activeSelf);
            Assert.True(weekly.IsProgressComplete);
            Assert.True(m_Panel.m_QuestBook.IsShowingResult());

            m_Server.Account.Grade.exp = 480;
            LoadedGame.Press(cells.Find(c => c.QuestInfo.quest_id == 6));
            Assert.Equal(4u, PAGameDataManager.instance.GetCurrentAccount().AccountGrade.grade);

            // The level-up panel shows; back closes it (its close button as the scene wires it).
            Assert.True(LMHBattle.Instance.IsShowingLevelUP());
            LMHBattle.Instance.m_ButtonMessage_CloseLevelUP.m_objButtonTarget = LMHBattle.Instance.gameObject;
            LMHBattle.Instance.m_ButtonMessage_CloseLevelUP.functionName = "OnCloseLevelUp";
            LMHSceneGame.Instance.OnBackButtonPressed();
            Assert.True(TestClient.RunUntil(() => !LMHBattle.Instance.IsShowingLevelUP()));

            // Quest 5's weapon after the exp: the result shows the weapon's atlas icon, not the exp picture.
            LoadedGame.Press(cells.Find(c => c.QuestInfo.quest_id == 5));
            Assert.True(m_Panel.m_QuestBook.m_Panel_QuestResult.m_UISprite_Icon.gameObject.activeSelf);

            // With the five stones (6001) sold, quest 7's three go onto that stack by its id: the
            // client keeps the used-up stack and adds them to it.
            dranotra.ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET ack = null;
            PANetwork.Instance.GetShopNetwork().DoRequestSellItem2(6001, 5, a => ack = a);
            Assert.True(TestClient.RunUntil(() => ack != null));
            LoadedGame.Press(weekly);
            Assert.Equal(3ul, m_Server.Account.Inventory.supply_list.Find(i => i.item_id == 6001)?.amount);
            Assert.Empty(TestClient.Errors);
        }

        // Quest 2 has 2 of its 5 counts.
        [Fact]
        public void FinishingAnUnfinishedQuest_IsRefused_AndTheBookShowsTheCode()
        {
            LMHQuestUI_Cell unfinished = OpenQuestBook().Find(c => c.QuestInfo.quest_id == 2);

            LoadedGame.Press(unfinished);

            Assert.Equal("FINISH_FAIL_NOT_ENOUGH_COUNTS", LoadedGame.Message());
            Assert.Equal(dranotra.Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS, unfinished.QuestInfo.status);
            Assert.Equal(150ul, PAGameDataManager.instance.GetCurrentAccount().AccountCrystal);
            Assert.Equal(2, PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetEquipItemCount());
            Assert.False(m_Panel.m_QuestBook.IsShowingResult());
            Assert.Empty(TestClient.Errors);
        }

        // The quest list's chain starts the normal battle UI's periodic update: a second on, with
        // the book closed and no toast showing (the battle's start hides it), it shows the demo
        // toast. Its text is from the text bundle: here the key alone (LoadedGame.Texts).
        [Fact]
        public void QuestList_StartsThePeriodicDemoToast()
        {
            LoadedGame.Texts(PADataManager.PADataType.CommonText, "cashshop_first_guide");
            OpenQuestBook();
            m_Panel.HideUI();
            LMHBattle.Instance.OnCompleteToastMessage();
            Assert.True(TestClient.RunUntil(() => LMHBattle.Instance.m_UILabel_ToastMessage.text == "cashshop_first_guide"));
            Assert.Empty(TestClient.Errors);
        }

        // The achievement list as the panel's chain gives it to the achievement book, opened again
        // once the server has one more: a row is added below the others; the grade achievement
        // counts the account's grade.
        [Fact]
        public void AchievementList_FillsTheAchievementBook()
        {
            OpenQuestBook();
            m_Server.Account.Achievements.Add(new dranotra.Achievement { achievement_id = 4, achievement_type = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_ENCHANT_WEAPON, requirement_quantity = 1, max_criteria_level = 5, display_type = dranotra.Achievement.eAchievementDisplayType.ACHIEVEMENT_DISPLAY_TYPE_SINGLE });
            OpenQuestBook();
            LoadedGame.Button(m_Panel.transform, "Button_Instance_Achienment_Book", m_Panel).OnClick();

            List<LMHQuestUI_Cell> cells = m_Panel.m_AchievementBook.m_AchievementCells;
            Assert.Equal(new uint[] { 1, 2, 3, 4 }, cells.ConvertAll(c => c.AchievementInfo.achievement_id));
            Assert.Equal(new float[] { 0, -128, -256, -384 }, cells.ConvertAll(c => c.transform.localPosition.y));
            Assert.True(cells.TrueForAll(c => c.gameObject.activeSelf));
            dranotra.Achievement grade = cells.Find(c => c.AchievementInfo.achievement_type == dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_REACH_ACCOUNT_GRADE).AchievementInfo;
            Assert.Equal(PAGameDataManager.instance.GetCurrentAccount().AccountGrade.grade, grade.quantity);

            // Back on the achievement tab is the book's: its close button (Button_End, as the scene wires it) closes it.
            LMUIButtonImage close = Scene.Child<LMUIButtonImage>(m_Panel.transform, "Button_End");
            close.m_ButtonMessageTarget = m_Panel.gameObject;
            LMHBattle.Instance.m_BattleUI_Normal.m_LMUIButtonImage_CloseQuest = close;
            Assert.True(LMHBattle.Instance.m_BattleUI_Normal.OnBackButtonPressed());
            Assert.False(m_Panel.m_GO_BookBg.activeSelf);
            Assert.Empty(TestClient.Errors);
        }
    }
}
