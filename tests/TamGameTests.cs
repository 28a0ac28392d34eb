using System;
using Tests.Support;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class TamGameTests : ServerTest
    {
        readonly LMHSceneGame m_Game;
        readonly LMHGameUI_TamGame m_TamGame;

        public TamGameTests()
        {
            // The game has to be loaded first, because LMHSubSceneGameUI.Instance and its tam game
            // screen come from it.
            m_Game = LoadedGame.Make();

            // The tam game screen as its scene gives it: its audio source, the cage's three balls
            // (bodies under the ball root, the item ball at the cage's radius), five drop balls, the
            // three character cards, the buttons with their colliders, the dragon's tween and the
            // result popup (the battle reward list with its template cell).
            LMHGameUI_TamGame t = m_TamGame = LMHSubSceneGameUI.Instance.m_TamGame;
            t.gameObject.AddComponent<AudioSource>();
            foreach (GameObject ball in new[] { t.m_GO_Ball_TAM, t.m_GO_Ball_EXP, t.m_GO_Ball_ITEM })
            {
                // The balls are put under the ball root so the screen finds them where its scene
                // would place them.
                ball.transform.parent = t.m_GO_Balls.transform;
                ball.AddComponent<Rigidbody2D>();
            }
            t.m_GO_Ball_ITEM.transform.localPosition = new Vector3(0.24f, 0f, 0f);
            t.m_GO_DropBalls = new GameObject[5];
            for (int i = 0; i < 5; i++)
                t.m_GO_DropBalls[i] = Scene.Child<UISprite>(t.transform, "DropBall" + i).gameObject;
            t.m_Characters = new LMHGameUI_TamGame.cCharacter[3];
            for (int i = 0; i < 3; i++)
                t.m_Characters[i] = new LMHGameUI_TamGame.cCharacter { m_UISprite_Character = Scene.Child<UISprite>(t.transform, "Card" + i), m_UISprite_Selected = Scene.Child<UISprite>(t.transform, "Selected" + i), m_GO_MP = new GameObject("MP" + i), m_UISprite_GaugeMP = Scene.Child<UISprite>(t.transform, "GaugeMP" + i), m_UILabel_MP = Scene.Child<UILabel>(t.transform, "MP" + i) };
            t.m_ButtonImage_Start = Scene.Child<LMUIButtonImage>(t.transform, "TamStartGame");
            t.m_ButtonImage_Start.gameObject.AddComponent<BoxCollider>();
            t.m_LMUIButtonScale_BackButton = Scene.Child<LMUIButtonScale>(t.transform, "Back_Button");
            t.m_LMUIButtonImage_ResultOk = Scene.Child<LMUIButtonImage>(t.transform, "TamRetryGame");
            t.m_LMUIButtonMessage_CloseTip = LoadedGame.Button(t.transform, "CloseTip", t);
            t.m_Tween_Dragon = Scene.Child<TweenPosition>(t.transform, "Dragon");
            LMHBattleUI_BattleReward reward = Scene.Child<LMHBattleUI_BattleReward>(t.transform, "Popup_Result");
            LMHBattleUI_RewardCell cell = Scene.Child<LMHBattleUI_RewardCell>(reward.transform, "RewardCell");
            LoadedGame.Labels(cell);
            cell.gameObject.AddComponent<BoxCollider>();
            reward.m_GO_RewardCell = cell.gameObject;
            t.m_GO_Popup_Result = reward.gameObject;
        }

        // The second card, then start: Lyra's 200000 mana pays for 4 balls of the config's 50000.
        void PlayWithLyra()
        {
            m_Game.ChangeGameMode(LMHSceneGame.eGameMode.TamGame);
            // LoadedGame.Button finds the named child and hands it to the screen, so OnClick runs
            // the screen's own click handling.
            LoadedGame.Button(m_TamGame.transform, "Card02", m_TamGame).OnClick();
            LoadedGame.Button(m_TamGame.transform, "TamStartGame", m_TamGame).OnClick();
        }

        [Fact]
        public void PlayingWithTheSelectedCharacter_SpendsItsManaPerBall_AndAddsTheBallsHuntingPoints()
        {
            // Index 1 is the second character, the one PlayWithLyra selects.
            PAGameData_Character lyra = PAGameDataManager.instance.GetCurrentAccount().GetCharacter(1);
            uint uiManaBefore = lyra.ManaPoint;
            ulong ulHuntingBefore = lyra.HuntingPoint;

            PlayWithLyra();
            // The result popup opens only after the server accepts the play and the balls finish.
            Assert.True(TestClient.RunUntil(() => m_TamGame.m_GO_Popup_Result.activeSelf));

            // Mana and hunting points go on filling at the config's rates while the test runs.
            uint uiCost = 4 * m_Server.Account.ManaCostPerTamGame;
            // The lower bound is an exact spend of four balls. The upper bound adds three seconds
            // of refill that may land while the test runs.
            Assert.InRange(lyra.ManaPoint, uiManaBefore - uiCost, uiManaBefore - uiCost + 3 * m_Server.Account.HuntingConfig.mana_point_per_second);
            ulong ulScore = m_Server.Account.TamGameHighScore;
            Assert.InRange(lyra.HuntingPoint - ulHuntingBefore, ulScore, ulScore + 3 * m_Server.Account.HuntingConfig.hunting_point_per_second);
            // The total label shows the score divided by 100, followed by its suffix. For example,
            // a score of 25000 gives 250.
            Assert.Equal(ulScore / 100 + "개", m_TamGame.m_GO_Popup_Result.GetComponent<LMHBattleUI_BattleReward>().m_UILabel_TotalTam.text);
            Assert.Empty(TestClient.Errors);
        }

        // The server's mana for Lyra was spent elsewhere: the screen still counts her 200000.
        [Fact]
        public void PlayingWithTooLittleMana_IsRefused_AndTheScreenShowsTheCode()
        {
            // Setting the evaluation time to now keeps the server from adding back mana that built
            // up before the play.
            m_Server.Account.HuntingInfos[1].mana_point = 0;
            m_Server.Account.HuntingInfos[1].last_evaluation_time = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            PAGameData_Character lyra = PAGameDataManager.instance.GetCurrentAccount().GetCharacter(1);
            uint uiManaBefore = lyra.ManaPoint;

            PlayWithLyra();
            // When the network indicator hides, the refusal has been handled.
            Assert.True(TestClient.RunUntil(() => !PAGlobalUI.Instance.IsShowingNetworkIndicator()));

            Assert.Equal("PLAY_FAIL_NOT_ENOUGH_MANA_POINT", LoadedGame.Message());
            // The collider stays inactive, so the cage never started.
            Assert.False(m_TamGame.m_GO_Collider.activeSelf);
            Assert.False(m_TamGame.m_GO_Popup_Result.activeSelf);
            // The client's mana is not reduced by the refused play. It can only grow by refill.
            Assert.InRange(lyra.ManaPoint, uiManaBefore, uiManaBefore + 3 * m_Server.Account.HuntingConfig.mana_point_per_second);
            Assert.Empty(TestClient.Errors);
        }
    }
}
