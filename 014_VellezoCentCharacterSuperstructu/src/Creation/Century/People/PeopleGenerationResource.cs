/*
 * Holds the generation state for all thirteen abilities, together with a range calculator and the
 * tiers sorted by descending base alteration maximum. Everything is taken from one
 * PeopleGenerationComponentFactory in the constructor, so any quantity factory overrides must
 * already be set on it. CountCharacterCreated forwards to every ability's generation, so all
 * thirteen receive the same number of calls.
 */
using Vellezo.Cent.Characters.Attributes;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class PeopleGenerationResource
    {
        private AbilityGeneration strength;
        private AbilityGeneration constitution;
        private AbilityGeneration endurance;
        private AbilityGeneration quickness;
        private AbilityGeneration coordination;
        private AbilityGeneration charisma;
        private AbilityGeneration awareness;
        private AbilityGeneration intellect;
        private AbilityGeneration bravery;
        private AbilityGeneration sword;
        private AbilityGeneration shield;
        private AbilityGeneration javelin;
        private AbilityGeneration discipline;

        private AbilityTierRangeCalculator rangeCalculator;

        private IReadOnlyCollection<IAbilityTierConfiguration> orderedTiers;

        /// <summary>
        /// Each Make call on the factory builds a new AbilityGeneration, so this instance does not
        /// share generation objects with another resource built from the same factory.
        /// </summary>
        public PeopleGenerationResource(PeopleGenerationComponentFactory componentFactory)
        {
            strength = componentFactory.MakeGenerationStrength();
            constitution = componentFactory.MakeGenerationConstitution();
            endurance = componentFactory.MakeGenerationEndurance();
            quickness = componentFactory.MakeGenerationQuickness();
            coordination = componentFactory.MakeGenerationCoordination();
            charisma = componentFactory.MakeGenerationCharisma();
            awareness = componentFactory.MakeGenerationAwareness();
            intellect = componentFactory.MakeGenerationIntellect();
            bravery = componentFactory.MakeGenerationBravery();
            sword = componentFactory.MakeGenerationSword();
            shield = componentFactory.MakeGenerationShield();
            javelin = componentFactory.MakeGenerationJavelin();
            discipline = componentFactory.MakeGenerationDiscipline();
            rangeCalculator = componentFactory.MakeRangeCalculator();
            // OrderedTiers is sorted largest base alteration maximum first. The tiers inside each
            // AbilityGeneration keep configuration order instead.
            orderedTiers = componentFactory.MakeOrderedTiers();
        }

        public AbilityGeneration Strength { get => strength; }
        public AbilityGeneration Constitution { get => constitution; }
        public AbilityGeneration Endurance { get => endurance; }
        public AbilityGeneration Quickness { get => quickness; }
        public AbilityGeneration Coordination { get => coordination; }
        public AbilityGeneration Charisma { get => charisma; }
        public AbilityGeneration Awareness { get => awareness; }
        public AbilityGeneration Intellect { get => intellect; }
        public AbilityGeneration Bravery { get => bravery; }
        public AbilityGeneration Sword { get => sword; }
        public AbilityGeneration Shield { get => shield; }
        public AbilityGeneration Javelin { get => javelin; }
        public AbilityGeneration Discipline { get => discipline; }

        public AbilityTierRangeCalculator RangeCalculator { get => rangeCalculator; }
        public IReadOnlyCollection<IAbilityTierConfiguration> OrderedTiers { get => orderedTiers; }

        /// <summary>
        /// Calls CountCharacterCreated on all thirteen generations. An ability added later must be
        /// included here, or its generation would receive fewer calls than the rest.
        /// </summary>
        public void CountCharacterCreated()
        {
            strength.CountCharacterCreated();
            constitution.CountCharacterCreated();
            endurance.CountCharacterCreated();
            quickness.CountCharacterCreated();
            coordination.CountCharacterCreated();
            charisma.CountCharacterCreated();
            awareness.CountCharacterCreated();
            intellect.CountCharacterCreated();
            bravery.CountCharacterCreated();
            sword.CountCharacterCreated();
            shield.CountCharacterCreated();
            javelin.CountCharacterCreated();
            discipline.CountCharacterCreated();
        }
    }
}
