using System;
using System.Collections.Generic;
using dranotra;
using Tests.Support;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EventTests : ServerTest
    {
        readonly long m_lNow = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        LMHBattleUI_Normal m_BattleUI;
        readonly BossStageInfo m_Stage = new BossStageInfo { boss_stage_id = 1, boss_stage_level = BossStageInfo.eBossStageLevel.EASY, boss_monster_id = 1, required_mana_point = 250000 };

        // Logged in, with the game scene (the normal battle UI observes the scheduler from its Awake;
        // its scene has the event banners hidden) and a boss list row for stage 1, given its stage as
        // the boss-ready screen's list gives it.
        public EventTests()
        {
            LoadedGame.Login();
            GameScene.Make();
            m_BattleUI = LMHBattle.Instance.m_BattleUI_Normal;
            m_BattleUI.m_GO_Event_Boss.SetActive(false);
            m_BattleUI.m_GO_Event_Raffle.SetActive(false);
            Scene.Make<LMHBossUI_Cell>().Initialize(m_Stage);
        }

        // The server's event list, asked for as LMHBattleUI_Normal.OnQuestListCompleted asks for it.
        void RequestEventList(params Event[] events)
        {
            m_Server.Account.Events = new List<Event>(events);
            PANetwork_Event network = PANetwork.Instance.GetEventNetwork();
            network.DoRequestList(new PANetwork_Event.OnListDelegate(network.OnRecvList));
        }

        Event BossEvent(long lStart, long lEnd, ulong ulEventMana, BossStageEvent.eStageMode mode = BossStageEvent.eStageMode.normal, uint uStageId = 1)
        {
            BossStageEvent boss = new BossStageEvent { stage_mode = mode, bonus_percent = 20 };
            boss.extend_data_list.Add(new BossStageEvent.ExtendData { boss_stage_id = uStageId, original_mana = 250000, event_mana = ulEventMana });
            return GameServerAccount.NewEvent(m_lNow + lStart, m_lNow + lEnd, EventEffect.eEventEffectType.BOSS_STAGE, boss);
        }

        Event RaffleEvent(long lStart, long lEnd)
        {
            RaffleTicketEvent raffle = new RaffleTicketEvent { multiple_value = 3 };
            raffle.extend_data_list.Add(new RaffleTicketEvent.ExtendData { grade = 1, original_amount = 10, event_amount = 30 });
            return GameServerAccount.NewEvent(m_lNow + lStart, m_lNow + lEnd, EventEffect.eEventEffectType.RAFFLE_TICKET, raffle);
        }

        // The server's clock as the client reads it, reset as a hunting-info reply resets it; then
        // one frame, whose PAPersistent.LateUpdate ticks the scheduler.
        void PassTo(long lSeconds)
        {
            PAGameDataManager.instance.ResetServerTime(m_lNow + lSeconds);
            Host.RunFrame();
        }

        [Fact]
        public void EventList_FromTheServer_ReachesTheObservers_AtItsStartAndEndTimes()
        {
            // The boss-stage events are running when the list comes, so they start at the first tick;
            // the end of stage 3's event leaves stage 1's row at its own event's cost.
            RequestEventList(BossEvent(-60, 600, 200000), BossEvent(-60, 200, 300000, BossStageEvent.eStageMode.hard, 3), RaffleEvent(300, 900));
            Assert.True(TestClient.RunUntil(() => m_BattleUI.m_GO_Event_Boss.activeSelf));
            Assert.Equal(200000UL, m_Stage.required_mana_point);
            Assert.False(m_BattleUI.m_GO_Event_Raffle.activeSelf);
            PassTo(201);
            Assert.Equal(200000UL, m_Stage.required_mana_point);

            PassTo(301);
            Assert.True(m_BattleUI.m_GO_Event_Raffle.activeSelf);

            // The lucky paper's tip, opened while the raffle runs, shows the event's multiple and
            // amounts. Its texts come from the text bundle (PADataManager's TipText): here the two
            // it shows hold only the value. Its tip button is wired to the screen as its scene does it.
            Dictionary<string, string> tips = LoadedGame.Texts(PADataManager.PADataType.TipText, "STR_038", "STR_039", "STR_044");
            tips["STR_043"] = "{0}";
            tips["STR_045"] = "{1}";
            LMHGameUI_LuckyPaper luckyPaper = Scene.Make<LMHGameUI_LuckyPaper>();
            LMUIButtonMessage tip = Scene.Child<LMUIButtonMessage>(luckyPaper.transform, "Tip");
            tip.m_objButtonTarget = luckyPaper.gameObject;
            tip.OnClick();
            Assert.Equal("3", luckyPaper.m_Label_Tip_Title.text);
            Assert.Equal("30", luckyPaper.m_Label_Tip_Prize_Grade1.text);

            PassTo(601);
            Assert.False(m_BattleUI.m_GO_Event_Boss.activeSelf);
            Assert.Equal(250000UL, m_Stage.required_mana_point);
            Assert.True(m_BattleUI.m_GO_Event_Raffle.activeSelf);

            PassTo(901);
            Assert.False(m_BattleUI.m_GO_Event_Raffle.activeSelf);
            Assert.Empty(TestClient.Errors);
        }

        [Fact]
        public void EventList_AnEndedEventNeverStarts_AndANoneEffectLeavesTheOthers()
        {
            // Only the raffle event starts: the boss-stage event had ended when the list came, and
            // the event with NONE effects (one with its data, one without any) tells no observer.
            Event none = GameServerAccount.NewEvent(m_lNow - 60, m_lNow + 600, EventEffect.eEventEffectType.NONE, new NoneEvent());
            none.event_effects.Add(new EventEffect { type = EventEffect.eEventEffectType.NONE });
            RequestEventList(BossEvent(-600, -60, 100000), none, RaffleEvent(-60, 600));
            Assert.True(TestClient.RunUntil(() => m_BattleUI.m_GO_Event_Raffle.activeSelf));
            Assert.False(m_BattleUI.m_GO_Event_Boss.activeSelf);
            Assert.Equal(250000UL, m_Stage.required_mana_point);
            Assert.Empty(TestClient.Errors);
        }
    }
}
