/*
 * Creates a new legionary for an existing century and aligns them with that unit. It picks a name
 * using player and legionary name comparers, produces initial skills through a retroactive
 * progress applier and the legion's initial skill producer, and builds the legionary from that raw
 * data. It then copies the unit's basic morale and the century's current stress, raises long-term
 * fatigue up to the unit's level, and applies retroactive attribute progress and simulated prior
 * skill training.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.RetroactiveTraining;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class PersonFromCenturyMaker
    {
        private PersonGenerationHelpersFactory helpersFactory;

        private EntityAccessor entityAccessor;

        public PersonFromCenturyMaker(PersonGenerationHelpersFactory helpersFactory, EntityAccessor entityAccessor)
        {
            this.helpersFactory = helpersFactory;
            this.entityAccessor = entityAccessor;
        }

        public Legionary CreateLegionary(IAttributeSet attributes, IReadableLegionarySkillSet potentialSkills)
        {
            var legionaryName = helpersFactory.MakeNamePicker().PickName(helpersFactory.MakePlayerNameComparer(), helpersFactory.MakeLegionaryNameComparer());
            var centuryAccessor = entityAccessor.GetCenturyAccessor();

            // The applier is used twice: once to produce initial skills before the legionary
            // exists, and again on the new legionary's attributes afterwards.
            var progressApplier = new RetroactiveProgressApplier(centuryAccessor.GetAttributesLevelable(), centuryAccessor.GetSkillsLevelable(), centuryAccessor.GetPersonRetroTrainer());

            var studySetProducer = helpersFactory.GetInitialSkillProducer(centuryAccessor.GetAffiliation().LegionLocKey);
            var initialSkills = progressApplier.ProduceInitialCurrentSkills(studySetProducer);

            var rawData = new LegionaryRawData(legionaryName, attributes, initialSkills, potentialSkills);

            var legionaryCreator = helpersFactory.GetLegionaryCreator();
            var legionary = legionaryCreator.CreateLegionary(rawData);

            MilitaryUnit unit = centuryAccessor.GetUnit();
            NonAbilitySet personNonAbilities = legionary.ContainedCharacter.NonAbilityStats;

            personNonAbilities.Morale.BasicMorale = unit.Morale.BasicMorale;

            legionary.StressTracker.CurrentStress = centuryAccessor.GetStressTracker().CurrentStress;

            // Fatigue is only raised, never lowered. With unit 30 and person 10, 20 is added. With
            // person 40, the difference is -10 and is skipped.
            int longTermFatigueMatchingUnit = unit.Fatigue.LongTerm - personNonAbilities.Fatigue.LongTerm;

            if (longTermFatigueMatchingUnit > 0)
            {
                personNonAbilities.Fatigue.ModifyLongTermFatigue(longTermFatigueMatchingUnit);
            }

            // Both training steps act on the created legionary's TrainablePerson, so they have to
            // follow CreateLegionary.
            progressApplier.ApplyProgressToAttributes(legionary.TrainablePerson.Attributes);
            centuryAccessor.GetPersonRetroTrainer().SimulatePreviousTraining(legionary.TrainablePerson.Skills, centuryAccessor.GetExpertiseTracker());
            return legionary;
        }
    }
}
