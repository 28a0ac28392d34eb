using System;
using System.Collections.Generic;
using dranotra;
using Tests.Support;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The hunting and mana gauges of the account's characters, from the hunting config and the
    /// server clock, as the startup chain's character list and hunting info leave them.
    /// </summary>
    public class HuntingGaugeTests
    {
        public HuntingGaugeTests()
        {
            TestClient.Reset();
        }

        static HuntingInfo Info(ulong characterID, ulong huntingPoint, uint manaPoint, long evaluationTime)
        {
            return new HuntingInfo { arca_character_id = characterID, hunting_point = huntingPoint, mana_point = manaPoint, last_evaluation_time = evaluationTime };
        }

        [Fact]
        public void Gauges_GrowWithServerTimeAtTheConfigRates_ManaCapsAtTheGradeMaximum()
        {
            // The first scene's PAPersistent, with server mode off: the client builds its own game
            // config (the game config download is another job's).
            PAPersistent persistent = new GameObject("Persistent").AddComponent<PAPersistent>();
            persistent.m_ServerModeAll = false;
            new PANetwork().DoLoginForOnlyGameConfig(() => { });
            HuntingConfig config = PANetwork.Instance.GetHuntingConfig();

            // As OnCharacterListComplete and OnHuntingInfoComplete set them: both characters were
            // last evaluated 100 s before the server time.
            PAGameData_Account account = BattleScene.Account(null);
            account.SetAccountGrade(new ArcaAccountGrade { grade = 3, max_mana_point = 800000 });
            account.InitCharacters(new List<ArcaCharacter> { new ArcaCharacter { arca_character_id = 11 }, new ArcaCharacter { arca_character_id = 12 } });
            const long serverTime = 1600000000;
            PAGameDataManager.instance.ResetServerTime(serverTime);
            PAGameDataManager.instance.SetHuntingInfos(new List<HuntingInfo> { Info(11, 5000000, 500000, serverTime - 100), Info(12, 0, 790000, serverTime - 100) }, true);

            PAGameData_Character first = account.GetCharacter(0), second = account.GetCharacter(1);
            ulong hunting = 5000000 + 100 * config.hunting_point_per_second;
            uint mana = 500000 + 100 * config.mana_point_per_second;
            Assert.Equal((hunting, hunting / 1000000, mana), (first.HuntingPoint, first.AdditionalTam, first.ManaPoint));
            Assert.Equal((hunting, mana), (first.DisplayHuntingPoint, first.DisplayManaPoint));
            // Seconds to a full gauge, rounded up.
            uint remain = (800000 - mana + config.mana_point_per_second - 1) / config.mana_point_per_second;
            Assert.Equal(remain, first.RemainSeconds_ChargeManaPoint);
            Assert.Equal((800000u, 0u), (second.ManaPoint, second.RemainSeconds_ChargeManaPoint));
            Assert.Equal(remain, PAGameDataManager.instance.GetLongestManaRechargeTime());

            // The server clock runs on from the server time, not from the device clock.
            PAGameDataManager.instance.CalcCurrentServerTime();
            Assert.InRange(PAGameDataManager.instance.CurrentServerTime, new DateTime(2020, 9, 13, 12, 26, 40, DateTimeKind.Utc), new DateTime(2020, 9, 13, 12, 26, 42, DateTimeKind.Utc));

            // Points added in battle count at once; a later server time adds its seconds.
            first.AddAdditionalHuntingPoint(1000000);
            Assert.Equal((hunting + 1000000, hunting / 1000000 + 1), (first.HuntingPoint, first.AdditionalTam));
            PAGameDataManager.instance.ResetServerTime(serverTime + 20);
            first.CalcCurrentPoint();
            Assert.Equal((hunting + 1000000 + 20 * config.hunting_point_per_second, mana + 20 * config.mana_point_per_second), (first.HuntingPoint, first.ManaPoint));
        }
    }
}
