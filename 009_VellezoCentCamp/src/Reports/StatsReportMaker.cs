/*
 * Computes how much the player, the century and each legionary changed since their stats were
 * recorded, by subtracting each recorded level or value from the current one. The records are
 * fixed at construction. Each Make call then reads the current state through the accessor or
 * person set it receives and packs the differences into change registers and reports. A positive
 * number means the stat rose, a negative one that it fell, and zero that it stayed the same.
 * StatsReportInterpreter turns the resulting reports into text.
 */
using Vellezo.Cent.Camp.Registers;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Levelable.Records;
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.Camp.Reports
{
    public class StatsReportMaker
    {
        /// <summary>
        /// The baseline snapshots are only read here, never written, so repeated Make calls compare
        /// against the same records.
        /// </summary>
        private PlayerStatsRecord playerRecord;
        private CenturyStatsRecord centuryRecord;
        private IReadOnlyCollection<LegionaryStatsRecord> legionaryRecords;


        public StatsReportMaker(
            PlayerStatsRecord playerRecord,
            CenturyStatsRecord centuryRecord,
            IReadOnlyCollection<LegionaryStatsRecord> legionaryRecords)
        {
            this.playerRecord = playerRecord;
            this.centuryRecord = centuryRecord;
            this.legionaryRecords = legionaryRecords;
        }


        /// <summary>
        /// Attributes, skills and non-abilities form the trainable part shared with the other
        /// reports; traits and opinions are compared only for the player.
        /// </summary>
        public PlayerChangeReport MakePlayerChange(PlayerAccessor accessor)
        {
            // The physical and mental registers read the same attribute record and levelable, each
            // taking its own subset of attributes.
            PhysicalChangeRegister physicalChanges = MakePhysicalRegister(playerRecord.Attributes, accessor.GetAttributesLevelable());

            MentalChangeRegister mentalChanges = MakeMentalRegister(playerRecord.Attributes, accessor.GetAttributesLevelable());

            SkillsChangeRegister skillsChanges = MakeSkillsRegister(playerRecord.Skills, accessor.GetSkillsLevelable());

            // Non-abilities compare plain values rather than levels: morale and fatigue come from
            // the character's stats and stress comes from the stress tracker.
            NonAbilityChangeRegister nonAbilityChanges = MakeNonAbilityRegister(
                playerRecord.Morale,
                playerRecord.Fatigue,
                playerRecord.Stress,
                accessor.GetCharacter().NonAbilityStats.Morale,
                accessor.GetCharacter().NonAbilityStats.Fatigue,
                accessor.GetStressTracker());

            TrainableChangeReport trainableReport = new TrainableChangeReport(physicalChanges, mentalChanges, skillsChanges, nonAbilityChanges);


            TraitsChangeRegister traitsChanges = MakeTraitsRegister(playerRecord.Traits, accessor.GetTraits());


            OpinionsChangeRegister opinionsChanges = MakeOpinionsRegister(playerRecord.Opinions, accessor.GetOpinions());


            PlayerChangeReport playerChangeReport = new PlayerChangeReport(trainableReport, traitsChanges, opinionsChanges);

            return playerChangeReport;
        }

        /// <summary>
        /// This is the same trainable comparison as for the player, but it uses the unit's morale
        /// and fatigue and adds the century-only artillery and engineering skills.
        /// </summary>
        public CenturyChangeReport MakeCenturyChange(CenturyAccessor accessor)
        {
            PhysicalChangeRegister physicalChanges = MakePhysicalRegister(centuryRecord.Attributes, accessor.GetAttributesLevelable());

            MentalChangeRegister mentalChanges = MakeMentalRegister(centuryRecord.Attributes, accessor.GetAttributesLevelable());

            SkillsChangeRegister skillsChanges = MakeSkillsRegister(centuryRecord.Skills, accessor.GetSkillsLevelable());

            NonAbilityChangeRegister nonAbilityChanges = MakeNonAbilityRegister(
                centuryRecord.Morale,
                centuryRecord.Fatigue,
                centuryRecord.Stress,
                accessor.GetUnit().Morale,
                accessor.GetUnit().Fatigue,
                accessor.GetStressTracker());

            TrainableChangeReport trainableReport = new TrainableChangeReport(physicalChanges, mentalChanges, skillsChanges, nonAbilityChanges);


            CenturySkillsChangeRegister centurySkillChanges = MakeCenturySkillsRegister(centuryRecord.CenturySkills, accessor.GetCenturySpecificSkillsLevelable());


            CenturyChangeReport centuryChangeReport = new CenturyChangeReport(trainableReport, centurySkillChanges);

            return centuryChangeReport;
        }

        /// <summary>
        /// Iterates the records, not the current people. A legionary present now but without a
        /// record is not reported, while a record whose id is missing from centuryPeople throws and
        /// stops the whole method. Reports follow the order of legionaryRecords.
        /// </summary>
        public IReadOnlyCollection<LegionaryChangeReport> MakeCenturyPeopleChange(CenturyPersonSet centuryPeople)
        {
            var legionaryReports = new List<LegionaryChangeReport>();

            foreach (var record in legionaryRecords)
            {
                long legionaryId = record.CharacterId;
                if (!centuryPeople.TryGetById(legionaryId, out Legionary leg))
                {
                    throw new Exception($"Couldn't find legionary with id \"{legionaryId}\" among the records");
                }

                // Current attributes and skills for a legionary come from its TrainablePerson.
                PhysicalChangeRegister physicalChanges = MakePhysicalRegister(record.Attributes, leg.TrainablePerson.Attributes);

                MentalChangeRegister mentalChanges = MakeMentalRegister(record.Attributes, leg.TrainablePerson.Attributes);

                SkillsChangeRegister skillsChanges = MakeSkillsRegister(record.Skills, leg.TrainablePerson.Skills);

                NonAbilityChangeRegister nonAbilityChanges = MakeNonAbilityRegister(
                    record.Morale,
                    record.Fatigue,
                    record.Stress,
                    leg.ContainedCharacter.NonAbilityStats.Morale,
                    leg.ContainedCharacter.NonAbilityStats.Fatigue, 
                    leg.StressTracker);

                TrainableChangeReport trainableReport = new TrainableChangeReport(physicalChanges, mentalChanges, skillsChanges, nonAbilityChanges);


                // Valor is the only trait compared for legionaries. It is stored with the
                // legionary id so the interpreter can look up the name again.
                int valorDiff = GetDifference(leg.Valor, record.Valor);
                LegionaryChangeReport legionaryReport = new LegionaryChangeReport(legionaryId, trainableReport, valorDiff);


                legionaryReports.Add(legionaryReport);
            }

            return legionaryReports;
        }


        /// <summary>
        /// Each field is the current value minus the recorded one, covering only the five physical
        /// attributes.
        /// </summary>
        private PhysicalChangeRegister MakePhysicalRegister(LevelableAttributeRecordSet attributesRecord, IAttributeSetLevelable attributesCurrent)
        {
            PhysicalChangeRegister physicalChanges = new PhysicalChangeRegister()
            {
                Strength = GetDifference(attributesCurrent.Strength, attributesRecord.Strength),
                Constitution = GetDifference(attributesCurrent.Constitution, attributesRecord.Constitution),
                Endurance = GetDifference(attributesCurrent.Endurance, attributesRecord.Endurance),
                Quickness = GetDifference(attributesCurrent.Quickness, attributesRecord.Quickness),
                Coordination = GetDifference(attributesCurrent.Coordination, attributesRecord.Coordination)
            };

            return physicalChanges;
        }

        private MentalChangeRegister MakeMentalRegister(LevelableAttributeRecordSet attributesRecord, IAttributeSetLevelable attributesCurrent)
        {
            MentalChangeRegister mentalChanges = new MentalChangeRegister()
            {
                Charisma = GetDifference(attributesCurrent.Charisma, attributesRecord.Charisma),
                Intellect = GetDifference(attributesCurrent.Intellect, attributesRecord.Intellect),
                Awareness = GetDifference(attributesCurrent.Awareness, attributesRecord.Awareness),
                Bravery = GetDifference(attributesCurrent.Bravery, attributesRecord.Bravery)
            };

            return mentalChanges;
        }

        /// <summary>
        /// The recorded and current ShortSword levels feed the register's Sword field.
        /// </summary>
        private SkillsChangeRegister MakeSkillsRegister(LevelableSkillRecordSet skillsRecord, ISkillSetLevelable skillsCurrent)
        {
            SkillsChangeRegister skillsChanges = new SkillsChangeRegister()
            {
                Sword = GetDifference(skillsCurrent.ShortSword, skillsRecord.ShortSword),
                Shield = GetDifference(skillsCurrent.Shield, skillsRecord.Shield),
                Javelin = GetDifference(skillsCurrent.Javelin, skillsRecord.Javelin),
                Discipline = GetDifference(skillsCurrent.Discipline, skillsRecord.Discipline)
            };

            return skillsChanges;
        }

        private CenturySkillsChangeRegister MakeCenturySkillsRegister(LevelableCenturySkillRecordSet centurySkillsRecord, ICenturySkillSetLevelable centurySkillsCurrent)
        {
            CenturySkillsChangeRegister skillsChanges = new CenturySkillsChangeRegister()
            {
                Artillery = GetDifference(centurySkillsCurrent.Artillery, centurySkillsRecord.Artillery),
                Engineering = GetDifference(centurySkillsCurrent.Engineering, centurySkillsRecord.Engineering)
            };

            return skillsChanges;
        }

        /// <summary>
        /// These are direct subtractions with no levelable record. For example, basic morale of 40
        /// now against 45 recorded gives -5, and long-term fatigue of 12 against 10 gives +2. Only
        /// basic morale, long-term fatigue and current stress are compared.
        /// </summary>
        private NonAbilityChangeRegister MakeNonAbilityRegister(
            MoraleRecord moraleRecord, FatigueRecord fatigueRecord, StressRecord stressRecord,
            Morale morale, Fatigue fatigue, Stress stressTracker)
        {
            NonAbilityChangeRegister nonAbilityChanges = new NonAbilityChangeRegister()
            {
                BasicMorale = morale.BasicMorale - moraleRecord.BasicMorale,
                LongTermFatigue = fatigue.LongTerm - fatigueRecord.LongTerm,
                Stress = stressTracker.CurrentStress - stressRecord.CurrentStress
            };

            return nonAbilityChanges;
        }

        private TraitsChangeRegister MakeTraitsRegister(TraitSetRecord traitsRecord, TraitSet traitsCurrent)
        {
            TraitsChangeRegister traitChanges = new TraitsChangeRegister()
            {
                Valor = GetDifference(traitsCurrent.Valor, traitsRecord.Valor),
                Humanitas = GetDifference(traitsCurrent.Humanitas, traitsRecord.Humanitas),
                Integrity = GetDifference(traitsCurrent.Integrity, traitsRecord.Integrity),
                Religion = GetDifference(traitsCurrent.Religion, traitsRecord.Religion)
            };

            return traitChanges;
        }

        private OpinionsChangeRegister MakeOpinionsRegister(OpinionSetRecord opinionsRecord, OpinionSet opinionsCurrent)
        {
            OpinionsChangeRegister opinionsChanges = new OpinionsChangeRegister()
            {
                Caesar = GetDifference(opinionsCurrent.Caesar, opinionsRecord.Caesar),
                Troop = GetDifference(opinionsCurrent.Troop, opinionsRecord.Troop)
            };

            return opinionsChanges;
        }


        /// <summary>
        /// The GetDifference overloads all lead to the last one: attribute records go through their
        /// StatRecord, skill records through StatCurrent, and levelable wrappers through
        /// GetLevel().
        /// </summary>
        private int GetDifference(int currentLevel, LevelableAttributeRecord attributeRecord)
        {
            int diff = GetDifference(currentLevel, attributeRecord.StatRecord);

            return diff;
        }

        private int GetDifference(int currentLevel, LevelableSkillRecord skillRecord)
        {
            int diff = GetDifference(currentLevel, skillRecord.StatCurrent);

            return diff;
        }

        private int GetDifference(ILevelableWrapper currentLevelable, LevelableStatRecord levelableRecord)
        {
            int diff = GetDifference(currentLevelable.GetLevel(), levelableRecord);

            return diff;
        }

        /// <summary>
        /// The base case is the current level minus the recorded level; for example, current 7
        /// against recorded 5 gives 2.
        /// </summary>
        private int GetDifference(int currentLevel, LevelableStatRecord record)
        {
            int diff = currentLevel - record.Level;

            return diff;
        }
    }
}
