using System.Collections.Generic;
using Tests.Support;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class LuckyPaperTests : ServerTest
    {
        readonly LMHSceneGame m_Game;
        readonly LMHGameUI_LuckyPaper m_LuckyPaper;
        readonly List<LMHRaffleUI_Cell> m_Cells = new List<LMHRaffleUI_Cell>();

        public LuckyPaperTests()
        {
            m_Game = LoadedGame.Make();

            // The lucky paper screen as its scene gives it: its labels, six ticket cells in the
            // scroll panel (each with its get button two levels down), the result popup and the
            // buttons.
            LMHGameUI_LuckyPaper l = m_LuckyPaper = LMHSubSceneGameUI.Instance.m_LuckyPaper;
            LoadedGame.Labels(l);
            for (int i = 0; i < 6; i++)
            {
                LMHRaffleUI_Cell cell = Scene.Child<LMHRaffleUI_Cell>(l.m_ScrollPanel.transform, "Cell" + i);
                LoadedGame.Labels(cell);
                LoadedGame.Button(Scene.Child<Transform>(cell.transform, "Coin"), "i/o_sp_coin (getButton)", l);
                m_Cells.Add(cell);
            }
            l.m_ResultPopUp = Scene.Child<LMHRaffleUI_PopUp>(l.transform, "ResultPopUp");
            LoadedGame.Labels(l.m_ResultPopUp);
            l.m_LMUIButtonMessage_ResultOk = LoadedGame.Button(l.m_ResultPopUp.transform, "i/o_sp_coin (inputOk)", l);
            l.m_LMUIButtonMessage_CloseTip = LoadedGame.Button(l.m_GO_Tip.transform, "CloseTip", l);
            l.m_LMUIButtonScale_BackButton = Scene.Child<LMUIButtonScale>(l.transform, "LMUI_Back");
            LoadedGame.Texts(PADataManager.PADataType.TipText, "STR_038", "STR_039", "STR_045");
            LoadedGame.Texts(PADataManager.PADataType.CommonText, "Text_Raffle_3_1", "Text_Raffle_3_2", "Text_Raffle_3_3");
        }

        // The ticket book, its last ticket in the first cell: tickets 5 (issued), 4 and 3 (drawn,
        // no prize and grade 3), 2 and 1 (received). The mode change, here the game scene's first,
        // completes though the screen's banner bundle is missing.
        void OpenBook()
        {
            m_Game.ChangeGameMode(LMHSceneGame.eGameMode.LuckyPaper);
            Assert.True(TestClient.RunUntil(() => m_Cells[0].TicketId != 0 && !PAGlobalUI.Instance.IsShowingNetworkIndicator()));
            Assert.True(TestClient.RunUntil(() => m_Game.IsInitialized()));
        }

        [Fact]
        public void ClaimingADrawnTicket_GivesItsGradesPrizeInTam_AndTheCellShowsItReceived()
        {
            OpenBook();
            Assert.Equal(new ulong[] { 5, 4, 3, 2, 1, 0 }, m_Cells.ConvertAll(c => c.TicketId));
            Assert.True(m_Cells[2].m_GO_Ready.activeSelf);
            Assert.False(m_Cells[5].gameObject.activeSelf);
            Assert.Equal("STR_045", m_LuckyPaper.m_Label_Tip_Prize_Grade3.text);
            PAGameData_Account account = PAGameDataManager.instance.GetCurrentAccount();
            ulong ulTamBefore = account.GetTam();

            LoadedGame.Press(m_Cells[2]);

            Assert.True(m_LuckyPaper.m_ResultPopUp.gameObject.activeSelf);
            Assert.Equal("5000TAM", m_LuckyPaper.m_ResultPopUp.m_Label_Tam.text);
            Assert.True(TestClient.RunUntil(() => account.GetTam() == ulTamBefore + 5000));
            m_LuckyPaper.m_LMUIButtonMessage_ResultOk.OnClick();
            Assert.True(m_Cells[2].m_GO_Received.activeSelf);
            Assert.True(m_Cells[2].m_GO_Win.activeSelf);
            Assert.Equal("5000TAM", m_Cells[2].m_Label_Tam.text);
            Assert.Empty(TestClient.NonBundleErrors()); // the screen's banner bundles are past the boundary
        }

        [Fact]
        public void ClaimingAReceivedOrUndrawnTicket_IsRefused_AndTheScreenShowsTheCode()
        {
            OpenBook();
            PAGameData_Account account = PAGameDataManager.instance.GetCurrentAccount();
            ulong ulTamBefore = account.GetTam();

            LoadedGame.Press(m_Cells[4]);
            Assert.EndsWith("(130)", LoadedGame.Message());
            PAGlobalUI.Instance.m_Messagebox.HideMessageBox();
            LoadedGame.Press(m_Cells[0]);
            Assert.True(TestClient.RunUntil(() => LoadedGame.Message().EndsWith("(131)")));

            Assert.False(m_LuckyPaper.m_ResultPopUp.gameObject.activeSelf);
            Assert.Equal(ulTamBefore, account.GetTam());
            Assert.Empty(TestClient.NonBundleErrors()); // the screen's banner bundles are past the boundary
        }

        // The tip (the prize table) opens from its button and the back button closes it.
        [Fact]
        public void Tip_OpensFromItsButton_AndBackClosesIt()
        {
            OpenBook();
            LoadedGame.Button(m_LuckyPaper.transform, "Tip", m_LuckyPaper).OnClick();
            Assert.True(m_LuckyPaper.m_GO_Tip.activeSelf);
            Assert.True(m_LuckyPaper.OnBackButtonPressed());
            Assert.False(m_LuckyPaper.m_GO_Tip.activeSelf);
        }
    }
}
