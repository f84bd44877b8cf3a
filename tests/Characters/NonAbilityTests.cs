/*
 * Checks a character's non-ability stats: health, morale and its impetus, fatigue with its
 * long-term part and the stress cap, stance, and stability. The first test changes each value,
 * compares the results, then rebuilds the set from JSON round-tripped records. The other tests
 * check fatigue rests and the bounds on health, morale and stance.
 */
using Cent.Tests.Items;
using Newtonsoft.Json;
using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.Characters
{
    public class NonAbilityTests
    {
        /// <summary>
        /// Round-trips a record through JSON text, so only what serializes reaches the restored
        /// stat.
        /// </summary>
        private static T Reload<T>(T record) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(record));

        [Fact]
        public void HealthMoraleFatigueStanceStabilityAndStressChangeAndTheirRecordsRestoreThem()
        {
            EngineHost.Reset();
            var (character, data) = CharacterTests.Legionary();
            var stats = character.NonAbilityStats;
            var stress = new StressFactory().MakeStress();
            // Fatigue reads stress through this reader; the restored set gets its own reader after
            // it is built.
            stats.Fatigue.SetStressReader(stress);
            int impetusLost = 0;
            // Sums the impetus losses that health damage causes; losing 80 health costs 30 impetus
            // here.
            character.HealthMoraleMonitor.ImpetusLostByHealth += (s, e) => impetusLost += e.Loss;

            stats.Health.LoseHealth(80, null);
            stats.Morale.BasicMorale = 70;
            stats.Fatigue.ModifyShortTermFatigue(20);
            stress.CurrentStress = 150;
            stats.Stance.CurrentStance = 40;
            // Current morale 40 is the basic 70 plus the -30 impetus from the health loss.
            Assert.Equal((20, 30, 40), (stats.Health.CurrentHealth, impetusLost, stats.Morale.CurrentMorale));
            // Stress set to 150 reads back as 100, and the fatigue gain leaves both current and
            // long-term fatigue at 110.
            Assert.Equal((110, 110, 100), (stats.Fatigue.CurrentFatigue, stats.Fatigue.LongTerm, stress.CurrentStress));
            Assert.Equal(-9, stats.Stance.GetStanceModifier());

            var modifiers = EngineHost.Asset<StabilityModifierSet>(m => m.With("slaves", new StabilityModifierType().With("id", "slaves").With("isComfort", true))
                .With("shareHardships", new StabilityModifierType().With("id", "hardships").With("isComfortDenier", true).With("description", new LocalizableText("hardships"))));
            var stability = new Stability(EngineHost.Asset<StabilityConfiguration>(c => c.With("normalStability", 50).With("turnIncrement", 2).With("turnDecrement", 2)
                .With("doubleRateDistance", 10).With("tripleRateDistance", 20).With("modifiers", modifiers)));
            // Modifiers are found by their id: the comfort one is "slaves", and the comfort-denier
            // held in the field shareHardships is "hardships".
            stability.Modify("slaves", 3);
            Assert.Equal(53, stability.Value);
            stability.Modify("hardships", -5);
            // With normal stability at 50, the effect on morale is 2 at 45 and turns to -2 at 35.
            Assert.Equal((45, 2), (stability.Value, stability.EffectOnMorale(stats.Morale)));
            stability.Modify("hardships", -10);
            Assert.Equal((35, -2), (stability.Value, stability.EffectOnMorale(stats.Morale)));

            var invariant = data.InitDataInvariant;
            // Rebuilds the stats from restored morale and fatigue records plus the settings kept
            // in the legionary's invariant init data; health comes through its own factory record,
            // set before the set is made.
            var restored = new NonAbilityStatFactory(new MoraleFactoryRecord(Reload(new MoraleRecord(stats.Morale))),
                new FatigueFactoryRecord(invariant.FatigueSettings, Reload(new FatigueRecord(stats.Fatigue))), invariant.StanceSettings, invariant.MoraleLossByHealth);
            restored.SetHealthFactory(new HealthFactoryRecord(Reload(new HealthRecord(stats.Health))));
            var back = restored.MakeNonAbilitiesSet(character.EffectiveAttributes);
            back.Fatigue.SetStressReader(new StressFactoryRecord(Reload(new StressRecord(stress))).MakeStress());
            Assert.Equal((20, 70, -30), (back.Health.CurrentHealth, back.Morale.BasicMorale, back.Morale.Impetus));
            Assert.Equal((stats.Fatigue.CurrentFatigue, stats.Fatigue.LongTerm), (back.Fatigue.CurrentFatigue, back.Fatigue.LongTerm));
        }

        [Fact]
        public void FatigueLeavesLongTermFatigueByLevelAndEachRestClearsItsPart()
        {
            EngineHost.Reset();
            var fatigue = CharacterTests.Legionary().character.NonAbilityStats.Fatigue;
            // Gaining 60 fatigue leaves 30 of it long-term at fatigue level 1; a brief rest then
            // takes 15, a medium rest clears down to the long-term 30, and a long rest clears all.
            fatigue.ModifyShortTermFatigue(60);
            Assert.Equal((60, 30, 1), (fatigue.CurrentFatigue, fatigue.LongTerm, fatigue.FatigueLevel()));
            fatigue.ApplyBriefRest();
            Assert.Equal(45, fatigue.CurrentFatigue);
            fatigue.ApplyMediumTermRest();
            Assert.Equal(30, fatigue.CurrentFatigue);
            fatigue.ApplyLongTermRest();
            Assert.Equal((0, 0), (fatigue.CurrentFatigue, fatigue.LongTerm));
        }

        [Fact]
        public void HealthMoraleAndStanceKeepTheirBounds()
        {
            EngineHost.Reset();
            var character = CharacterTests.Legionary().character;
            var stats = character.NonAbilityStats;
            bool ko = false;
            character.Ko += (s, e) => ko = true;
            stats.Health.NonFatalDamage(500);
            // 500 non-fatal damage does not knock the legionary out, and a quarter recovery gives
            // 26 health; impetus falls to -30.
            stats.Health.RecoverHealth(0.25f);
            Assert.Equal((26, false, -30), (stats.Health.CurrentHealth, ko, stats.Morale.Impetus));

            // Restoring impetus stops at 0, and converting 20 impetus moves it into basic morale,
            // reaching 65.
            stats.Morale.RestoreImpetus(50);
            Assert.Equal(0, stats.Morale.Impetus);
            stats.Morale.Impetus = 20;
            stats.Morale.ConvertImpetus();
            Assert.Equal((65, 0), (stats.Morale.BasicMorale, stats.Morale.Impetus));

            // Lowering the stance cap to 30 brings current stance down to it; Restore returns
            // stance to 100.
            stats.Stance.ChangeStanceCap(30);
            Assert.Equal((30, true), (stats.Stance.CurrentStance, stats.Stance.IsAtCapStance()));
            stats.Stance.Restore();
            Assert.Equal(100, stats.Stance.CurrentStance);
        }
    }
}
