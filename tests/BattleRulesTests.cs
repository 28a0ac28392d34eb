using System;
using System.Collections.Generic;
using System.Linq;
using Tests.Support;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The normal battle's damage and stat rules for the player against the first map's enemies,
    /// with the shipped tables: each case lists every value the tables and formulas allow.
    /// </summary>
    public class BattleRulesTests : IDisposable
    {
        readonly List<string> m_Errors = new List<string>();

        public BattleRulesTests()
        {
            TestClient.Reset();
            Host.SetRandomSeed(7);
            Host.Logged = (text, isError) => { if (isError) m_Errors.Add(text); };
        }

        // No error was logged, nor an exception caught in a frame, while the battle ran.
        public void Dispose()
        {
            Assert.Empty(m_Errors);
        }

        // One melee hit as LMHCharacterState_Attack.onDamageFrame computes it.
        static (int damage, bool critical, int absorb, int reflect) Melee(LMHCharacter attacker, LMHCharacter target)
        {
            bool critical;
            int absorb, reflect;
            LMHDamageText.eDamageReflectResist reflectResist;
            int damage = attacker.CharacterStatus.GetMeleeAttackDamage(target, out critical, out absorb);
            damage = target.CharacterStatus.CalcMeleeAttackDamage(damage, out reflect, out reflectResist);
            return (damage, critical, absorb, reflect);
        }

        static int[] Range(int min, int max) => Enumerable.Range(min, max - min + 1).ToArray();

        [Fact]
        public void Melee_WeaponRollAndPassiveAdd_CriticalDoublesBeforeDefence_KeenAxeRaisesTheChance()
        {
            BattleScene.Battle();
            // Might (+3 attack) learned; Keen Axe (5..8, MeleeCritical 0.2) at enchantment 1 (+2).
            BattleScene.Account(BattleScene.Weapon(104, 1), 60);
            LMHCharacter player = BattleScene.Player();
            player.CharacterStatus.SetPlayerPassiveSkillAndWeaponStatus();
            LMHCharacter goblin = BattleScene.Enemy(1);

            var hits = Enumerable.Range(0, 4000).Select(_ => Melee(player, goblin)).ToList();

            // Roll 10..14 + 3 + 2 + 5..8 = 20..27; Goblin DEF 2; a critical doubles before DEF.
            Assert.Equal(Range(18, 25), hits.Where(h => !h.critical).Select(h => h.damage).Distinct().OrderBy(d => d));
            Assert.Equal(Range(20, 27).Select(d => 2 * d - 2), hits.Where(h => h.critical).Select(h => h.damage).Distinct().OrderBy(d => d));
            // Critical chance 0.1 (player) + 0.2 (axe).
            Assert.InRange(hits.Count(h => h.critical) / 4000.0, 0.27, 0.33);
            Assert.All(hits, h => Assert.Equal((0, 0), (h.absorb, h.reflect)));
        }
        // One swing of the attack state at the target, run frame by frame until the damage frame
        // has dealt its hit; the target is healed again afterwards for the next swing.
        static int Swing(LMHCharacter attacker, LMHCharacter target)
        {
            int hp = target.CharacterStatus.GetHP();
            Assert.True(Host.RunUntil(() => attacker.IsWaitState(), 200, 0.05f));
            attacker.TargetCharacter = target;
            attacker.CommandAttack(target);
            Assert.True(Host.RunUntil(() => target.CharacterStatus.GetHP() != hp, 200, 0.05f));
            int dealt = hp - target.CharacterStatus.GetHP();
            target.CharacterStatus.SetHPToMaxHP();
            return dealt;
        }

        // Every hit a roll in [min, max] can leave on a target with this DEF and melee resist %.
        static int[] MeleeOutcomes(int min, int max, int def, int resist)
        {
            return Range(min, max).SelectMany(x => new[] { x, 2 * x }).Select(x => Math.Max(1, x - def))
                .Select(d => resist == 0 ? d : Math.Max(1, d - Math.Max(1, (int)(d * (resist / 100.0f)))))
                .Distinct().OrderBy(d => d).ToArray();
        }

        [Fact]
        public void Melee_AttackStateHits_SlimeResists_ImpReflects_VampireBladeAbsorbs()
        {
            BattleScene.Battle();
            // Vampire Blade: 4..6, Absorb 0.10 of the hit at enchantment 0.
            BattleScene.Account(BattleScene.Weapon(102));
            LMHCharacter player = BattleScene.Player();
            player.CharacterStatus.SetPlayerPassiveSkillAndWeaponStatus();
            LMHCharacter slime = BattleScene.Enemy(2), imp = BattleScene.Enemy(3), goblin = BattleScene.Enemy(1);

            // Slime: DEF 3, MeleeResist 30 %: the hit loses max(1, 30 %) of itself.
            int[] slimeHits = Enumerable.Range(0, 150).Select(_ => Swing(player, slime)).Distinct().OrderBy(d => d).ToArray();
            Assert.Subset(new HashSet<int>(MeleeOutcomes(14, 20, 3, 30)), new HashSet<int>(slimeHits));
            Assert.Superset(new HashSet<int> { 8, 9, 10, 11, 12 }, new HashSet<int>(slimeHits));

            // Imp: DEF 1, MeleeReflect 20 %: the player, at full HP (so the absorb heals nothing),
            // takes max(1, 20 %) of the hit back.
            for (int i = 0; i < 100; i++)
            {
                int dealt = Swing(player, imp);
                Assert.Contains(dealt, MeleeOutcomes(14, 20, 1, 0));
                Assert.Equal(Math.Max(1, (int)(dealt * 0.2f)), player.CharacterStatus.GetMaxHP() - player.CharacterStatus.GetHP());
                player.CharacterStatus.SetHPToMaxHP();
            }

            // Goblin: no AI; the blade heals the player by max(1, 10 %) of the hit.
            for (int i = 0; i < 50; i++)
            {
                player.CharacterStatus.SetHP(100);
                int dealt = Swing(player, goblin);
                Assert.Equal(100 + Math.Max(1, (int)(dealt * 0.10f)), player.CharacterStatus.GetHP());
            }
        }

        // One cast from a skill slot at the target, as the skill state fires it on its
        // event frame; runs until the hit lands and the caster is back to waiting.
        static int Cast(LMHCharacter caster, int slot, LMHCharacter target)
        {
            int hp = target.CharacterStatus.GetHP();
            caster.GetSkill(slot).ResetCooltime();
            caster.TargetCharacter = target;
            caster.CommandUseSkill(slot);
            Assert.True(Host.RunUntil(() => target.CharacterStatus.GetHP() != hp, 200, 0.05f));
            Assert.True(Host.RunUntil(() => caster.IsWaitState(), 200, 0.05f));
            int dealt = hp - target.CharacterStatus.GetHP();
            target.CharacterStatus.SetHPToMaxHP();
            return dealt;
        }

        static HashSet<int> Casts(LMHCharacter caster, int slot, LMHCharacter target, int count)
        {
            return new HashSet<int>(Enumerable.Range(0, count).Select(_ => Cast(caster, slot, target)));
        }

        // Every hit of a skill rolling [min, max] (a critical doubles the roll) after the element
        // weight, the target's MDEF and its skill resist %.
        static HashSet<int> SkillOutcomes(int min, int max, float weight, int mdef, int resist)
        {
            return new HashSet<int>(Range(min, max).SelectMany(x => new[] { x, 2 * x })
                .Select(x => Math.Max(1, (int)(x * weight) - mdef))
                .Select(d => resist == 0 ? d : Math.Max(1, d - Math.Max(1, (int)(d * (resist / 100.0f))))));
        }

        [Fact]
        public void Skills_FireBoltMissileAndFrostNovaBurst_ElementWeighsTheRoll_MagicDefenceAndSkillResistFollow()
        {
            LMHBattle battle = BattleScene.Battle();
            BattleScene.Account(null);
            LMHCharacter player = BattleScene.Player();
            LMHCharacter goblin = BattleScene.Enemy(1), slime = BattleScene.Enemy(2), imp = BattleScene.Enemy(3);
            foreach (LMHCharacter enemy in new[] { goblin, slime, imp })
                enemy.transform.localPosition = new Vector3(100f, 0f, 0f);

            // Slot 0, Fire Bolt Lv1 (20..24, fire, SkillCritical 0.1), flies as a missile.
            // Earth Goblin (MDEF 1) takes x1.5, water Slime (MDEF 4, SkillResist 20 %) x0.5,
            // fire Imp (MDEF 2) x1.
            // A critical on the Goblin (HP 60) can take all its HP.
            HashSet<int> onGoblin = Casts(player, 0, goblin, 80);
            Assert.Subset(new HashSet<int>(SkillOutcomes(20, 24, 1.5f, 1, 0).Select(d => Math.Min(d, 60))), onGoblin);
            Assert.Superset(new HashSet<int> { 29, 30, 32, 33, 35 }, onGoblin);
            HashSet<int> onSlime = Casts(player, 0, slime, 60);
            Assert.Subset(SkillOutcomes(20, 24, 0.5f, 4, 20), onSlime);
            Assert.Superset(new HashSet<int> { 5, 6, 7 }, onSlime);
            HashSet<int> onImp = Casts(player, 0, imp, 60);
            Assert.Subset(SkillOutcomes(20, 24, 1f, 2, 0), onImp);
            Assert.Superset(new HashSet<int>(Range(18, 22)), onImp);
            Assert.Contains(onImp, d => d >= 38);

            // Slot 1, Frost Nova Lv1 (12..16, water, radius 3 m), bursts around the player on the
            // battle's characters in reach: water on the fire Imp weighs x1.5; it also slows.
            battle.SpriteSortList.Add(imp);
            HashSet<int> novaOnImp = Casts(player, 1, imp, 60);
            Assert.Equal(new HashSet<int> { 16, 17, 19, 20, 22 }, novaOnImp);
        }

        [Fact]
        public void Buffs_PassivesAndWeaponSetTheStats_SlowBurnAndBattleCryLastTheirTimers()
        {
            LMHBattle battle = BattleScene.Battle();
            // Toughness (MaxHP +50) and Might (+3 attack) learned; Swift Bow (2..4, AttackSpeed +0.3).
            BattleScene.Account(BattleScene.Weapon(103), 50, 60);
            LMHCharacter player = BattleScene.Player();
            player.CharacterStatus.SetPlayerPassiveSkillAndWeaponStatus();
            LMHCharacter goblin = BattleScene.Enemy(1), imp = BattleScene.Enemy(3);
            imp.transform.localPosition = new Vector3(100f, 0f, 0f);
            battle.SpriteSortList.Add(imp);

            Assert.Equal((250, 250), (player.CharacterStatus.GetMaxHP(), player.CharacterStatus.GetHP()));
            Assert.Equal(1f / 1.5f, player.CharacterStatus.GetAttackDelayTime(), 5);
            HashSet<int> plainHits() => new HashSet<int>(Enumerable.Range(0, 300).Select(_ => Melee(player, goblin)).Where(h => !h.critical).Select(h => h.damage));

            // Frost Nova's Slow (0.5, 3 s) halves the Imp's attack speed (1.2) until it ends.
            Cast(player, 1, imp);
            Assert.Equal(1f / 0.6f, imp.CharacterStatus.GetAttackDelayTime(), 4);
            Assert.True(Host.RunUntil(() => imp.FindBuffEffect(LMHDataDefine.eCondition.Slow) == null, 70, 0.05f));
            Assert.Equal(1f / 1.2f, imp.CharacterStatus.GetAttackDelayTime(), 4);

            // The Imp's Fire Spit (8..12; the player has no element, so no weight and no MDEF)
            // burns (30 %) for 2 HP at each of its 3 seconds, without its frames and while its
            // frames (from the effect sprite bundle) play.
            List<int> burned()
            {
                for (int i = 0; i < 40 && player.FindBuffEffect(LMHDataDefine.eCondition.Burn) == null; i++)
                    Assert.InRange(Cast(imp, 0, player), 8, 12);
                Assert.NotNull(player.FindBuffEffect(LMHDataDefine.eCondition.Burn));
                List<int> burns = new List<int>();
                for (int i = 0; i < 80; i++)
                {
                    int hp = player.CharacterStatus.GetHP();
                    Host.RunFrame(0.05f);
                    if (hp != player.CharacterStatus.GetHP())
                        burns.Add(hp - player.CharacterStatus.GetHP());
                }
                Assert.Null(player.FindBuffEffect(LMHDataDefine.eCondition.Burn));
                return burns;
            }
            Assert.Equal(new[] { 2, 2, 2 }, burned());
            BattleScene.AddEffectSprites(battle, "eff_burn_0", "eff_burn_1");
            Assert.Equal(new[] { 2, 2, 2 }, burned());

            // Slot 2, Battle Cry: +10 attack on the player for 10 s. Without it a plain hit is
            // 10..14 + 3 + 2..4, less the Goblin's DEF 2.
            player.CommandUseSkill(2);
            Assert.True(Host.RunUntil(() => player.FindBuffEffect(LMHDataDefine.eCondition.AttackDamage) != null, 40, 0.05f));
            Assert.Equal(new HashSet<int>(Range(23, 29)), plainHits());
            int start = Host.FrameCount;
            Assert.True(Host.RunUntil(() => player.FindBuffEffect(LMHDataDefine.eCondition.AttackDamage) == null, 300, 0.05f));
            Assert.InRange((Host.FrameCount - start) * 0.05f, 9.9f, 10.1f);
            Assert.Equal(new HashSet<int>(Range(13, 19)), plainHits());
        }
    }
}
