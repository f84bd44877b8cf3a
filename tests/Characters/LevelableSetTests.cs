/*
 * Checks a character's levelable sets: attributes, skills, traits and opinions gain and lose
 * levels through experience and report it through their events. It also checks that base values
 * move within bounds and that all four sets survive a JSON round trip of their records. Attributes
 * start at 50 and skills at 40 with a potential of 60. Traits and opinions come from factories
 * built over the same table.
 */
using Cent.Tests.Items;
using Newtonsoft.Json;
using UnityEngine;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Xunit;

namespace Cent.Tests.Characters
{
    public class LevelableSetTests
    {
        [Fact]
        public void AttributesSkillsTraitsAndOpinionsLevelThroughTheirSetsWithTheirEvents()
        {
            EngineHost.Reset();
            CharacterAssets.Setup();
            var abilities = CharacterAssets.Abilities();
            var attributes = abilities.MakeAttributes(CharacterAssets.Attributes(50));
            var skills = abilities.MakeSkills(CharacterAssets.Skills(40), CharacterAssets.Skills(60));
            var traits = new TraitSetFactory(CharacterAssets.Table100(), ItemAssets.Keys(EngineHost.Asset<TraitNameTable>())).MakeTraitSet(1, 2, 3, 4);
            var opinions = new OpinionSetFactory(CharacterAssets.Table100(), ItemAssets.Keys(EngineHost.Asset<OpinionNameTable>())).MakeOpinionSet(5, 6);
            int changes = 0, downs = 0;
            object raisedBy = null;
            var listener = new AttributeSetListener();
            listener.Changed += (s, e) => changes++;
            // The listener counts changes of the loaded attribute set; only one is expected below.
            listener.Load(attributes, attributes);
            attributes.LevelableStrength.LevelIncreased += (s, e) => raisedBy = s;
            traits.Humanitas.LevelDecreased += (s, e) => downs++;
            opinions.Troop.LevelDecreased += (s, e) => downs++;

            // 150 experience raises Strength one level to 51 and leaves 50 over, while Bravery
            // keeps its level and all 150 points; only the Strength change reaches the listener,
            // and its LevelIncreased sender is the levelable itself.
            attributes.LevelableStrength.ModifyXp(150);
            attributes.LevelableBravery.ModifyXp(150);
            Assert.Equal((51, 50, 50, 150, 1), (attributes.Strength, attributes.LevelableStrength.GetCurrentXp(), attributes.Bravery, attributes.LevelableBravery.GetCurrentXp(), changes));
            Assert.Same(attributes.LevelableStrength, raisedBy);

            // 250 experience takes Short Sword two levels, from 40 to 42; Long Sword reads 21 and
            // the potential stays 60.
            skills.LevelableShortSword.ModifyXp(250);
            Assert.Equal((42, 21, 60), (skills.ShortSword, skills.LongSword, skills.LevelableShortSword.PotentialValue));

            // Losing a single point drops Humanitas a level and leaves 99 experience; Troop losing
            // 150 crosses two levels to level 4 with 50 left, so the decrease handlers run three
            // times in all.
            traits.Humanitas.ModifyXp(-1);
            opinions.Troop.ModifyXp(-150);
            Assert.Equal((1, 99, "humanitasName"), (traits.Humanitas.GetLevel(), traits.Humanitas.GetCurrentXp(), traits.Humanitas.GetTraitName()));
            Assert.Equal((4, 50, 3), (opinions.Troop.GetLevel(), opinions.Troop.GetCurrentXp(), downs));
        }

        [Fact]
        public void RaisingABaseLevelsTheAttributeAndConstitutionCarriesHealthWithIt()
        {
            EngineHost.Reset();
            CharacterAssets.Setup();
            var attributes = CharacterAssets.Abilities().MakeAttributes(CharacterAssets.Attributes(98));
            var health = new Health(attributes);
            // The monitor ties health to constitution, so raising constitution below also raises
            // maximum health.
            new HealthConstitutionMonitor(health, attributes.LevelableConstitution);
            health.LoseHealth(10, null);

            // From 98, the second raise stops at 99; maximum health becomes 198, and current
            // health keeps the 10 points lost, at 188.
            attributes.LevelableConstitution.IncreaseBase();
            attributes.LevelableConstitution.IncreaseBase();
            Assert.Equal((99, 99, 198, 188), (attributes.LevelableConstitution.BaseValue, attributes.Constitution, health.MaxHealth, health.CurrentHealth));

            attributes.LevelableStrength.ModifyXp(50);
            // Lowering the base takes Strength from 98 to 97; the test pins its experience at 99
            // afterwards.
            attributes.LevelableStrength.DecreaseBase();
            Assert.Equal((97, 97, 99), (attributes.LevelableStrength.BaseValue, attributes.Strength, attributes.LevelableStrength.GetCurrentXp()));
        }

        [Fact]
        public void SavedAbilitiesTraitsAndOpinionsComeBackWithTheirLevelsAndExperience()
        {
            EngineHost.Reset();
            CharacterAssets.Setup();
            var abilities = CharacterAssets.Abilities();
            var attributes = abilities.MakeAttributes(CharacterAssets.Attributes(50));
            var skills = abilities.MakeSkills(CharacterAssets.Skills(40), CharacterAssets.Skills(60));
            var traitFactory = new TraitSetFactory(CharacterAssets.Table100(), ItemAssets.Keys(EngineHost.Asset<TraitNameTable>()));
            var opinionFactory = new OpinionSetFactory(CharacterAssets.Table100(), ItemAssets.Keys(EngineHost.Asset<OpinionNameTable>()));
            var traits = traitFactory.MakeTraitSet(1, 2, 3, 4);
            var opinions = opinionFactory.MakeOpinionSet(5, 6);
            attributes.LevelableQuickness.ModifyXp(130);
            attributes.LevelableIntellect.IncreaseBase();
            skills.LevelableShield.ModifyXp(30);
            skills.LevelableShield.AlterPotential(5);
            traits.Religion.ModifyXp(40);
            opinions.Caesar.ModifyXp(120);

            // Serializing and deserializing each record through JSON text checks that everything
            // the factories need survives as data.
            T Reload<T>(T record) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(record));
            var attributesBack = abilities.MakeAttributes(Reload(new LevelableAttributeRecordSet(attributes)));
            var skillsBack = abilities.MakeSkills(Reload(new LevelableSkillRecordSet(skills)));
            var traitsBack = traitFactory.MakeTraitSet(Reload(new TraitSetRecord(traits)));
            var opinionsBack = opinionFactory.MakeOpinionSet(Reload(new OpinionSetRecord(opinions)));

            // Quickness at 51 with 30 left over from 130 experience, and the raised Intellect
            // base, both return.
            Assert.Equal((51, 30, 51, 51), (attributesBack.Quickness, attributesBack.LevelableQuickness.GetCurrentXp(), attributesBack.Intellect, attributesBack.LevelableIntellect.BaseValue));
            // Shield experience 30 stays below a level, and the potential raised by 5 reads 65.
            Assert.Equal((40, 30, 65), (skillsBack.Shield, skillsBack.LevelableShield.GetCurrentXp(), skillsBack.LevelableShield.PotentialValue));
            // Religion at level 4 with 40 experience and Caesar at level 6 with 20 come back as
            // saved.
            Assert.Equal((4, 40, 6, 20), (traitsBack.Religion.GetLevel(), traitsBack.Religion.GetCurrentXp(), opinionsBack.Caesar.GetLevel(), opinionsBack.Caesar.GetCurrentXp()));
        }
    }
}
