/*
 * Runs one turn of troop training from a training plan. It computes increments and writes them
 * into change buffers for the century as a whole, for each person and for the activities score,
 * and records the turn in a TrainingStatisticsCentury history. PerformTraining first works out
 * troop-wide stress and nurturing efficiencies and builds one cache of raw increments from the
 * plan. It applies that cache to the century, then reuses it per person with each person's own
 * stress efficiency and specialization efficiency, and finally advances the principales'
 * improvement progress. Stress and decline are applied through separate public methods, and each
 * person's chosen specialization lives in a dictionary that callers maintain with AddPerson and
 * RemovePerson.
 */
using Vellezo.Cent.Camp.Buffers;
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Camp.Training.Plans.Caches;
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.Camp.Training.Decline;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Common.General;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Camp.Training
{
    /// <summary>
    /// Whole troop training calculator
    /// </summary>
    public class TroopTrainingManager
    {
        TrainingPlanTroop trainingPlan;
        SpecializationRefinement specializationRefinement;
        /// <summary>
        /// Maps person id to that person's specialization choice. Every id passed to
        /// PerformTraining in turnBufferPeople must have been added here first, because
        /// PerformTrainingPeople indexes this dictionary directly and throws KeyNotFoundException
        /// otherwise.
        /// </summary>
        Dictionary<long, CharacterSpecialization> activeSpecializations;
        /// <summary>
        /// Built once in the constructor and reused to turn a specialization into a training
        /// intensity, both for IsIgnoredSpecialization and for the per-person pass.
        /// </summary>
        SpecializationIntensity specializationIntensityRetriever;
        CenturyAccessor centuryAccessor;
        RangedScore dutiesQuality;
        IValueAlterator<int> dutiesRefinement;
        StressCalculator stressCalculator;
        NurturingTroopTrainingCalculator nurturingEfficiencyCalculator;
        AbilitiesDecliner decliner;

        /// <summary>
        /// Created empty by the constructor. PerformTraining appends to it each turn and bumps
        /// TrainingTurns as its very last step.
        /// </summary>
        TrainingStatisticsCentury history;
        ImprovementProgressionCalculator principalisImprovementProgressionCalc;
        
        public TroopTrainingManager(TrainingPlanTroop trainingPlan, 
            SpecializationRefinement specializationRefinement,
            CenturyAccessor centuryAccessor, RangedScore dutiesQuality,
            StressCalculator stressCalculator, NurturingTroopTrainingCalculator nurturingEfficiencyCalculator, AbilitiesDecliner decliner,
            ImprovementProgressionCalculator principalisImprovementProgressionCalc)
        {
            this.trainingPlan = trainingPlan;
            this.specializationRefinement = specializationRefinement;
            this.centuryAccessor = centuryAccessor;
            this.dutiesQuality = dutiesQuality; 
            this.stressCalculator = stressCalculator;
            this.nurturingEfficiencyCalculator = nurturingEfficiencyCalculator;
            this.decliner = decliner;
            this.principalisImprovementProgressionCalc = principalisImprovementProgressionCalc;

            dutiesRefinement = new ValueAlteratorNull<int>();

            this.activeSpecializations = new Dictionary<long, CharacterSpecialization>();

            // Reads specializationRefinement.Categories, so the refinement must already be
            // non-null when the manager is constructed.
            this.specializationIntensityRetriever = new SpecializationIntensity(trainingPlan, specializationRefinement.Categories);

            history = new TrainingStatisticsCentury();
        }


        public TrainingPlanTroop TrainingPlan { get => trainingPlan; }
        public TrainingStatisticsCentury History { get => history; }

        public RangedScore DutiesQuality { get => dutiesQuality; }


        /// <summary>
        /// Order matters here. Century increments are assigned first, then the plan and both
        /// efficiencies go into history, then every person is trained (which also records the
        /// person drill efficiency), then the principales progress. Only after all of that is
        /// TrainingTurns incremented.
        /// </summary>
        public void PerformTraining(TurnChangeBuffer turnBufferCentury, 
            IReadOnlyDictionary<long, TurnChangeBuffer> turnBufferPeople,  
            ActivitiesChangeBuffer turnBufferActivities)
        {
            // Both efficiencies are measured once, before any buffer is written, so every century
            // increment of the turn is scaled by the same troop values. The nurturing value is
            // also reused for persons, while stress efficiency is recomputed per person later.
            float troopMedianStressEfficiency = GetStressTrainingEfficiency();
            float troopMedianNurturingEfficiency = GetNurturingTrainingEfficiency();
            EfficiencyApplier troopEfficiencyApplier = new EfficiencyApplier(troopMedianStressEfficiency, troopMedianNurturingEfficiency);
            // Raw increments are computed once from the plan here and shared by the century pass
            // and every person's pass.
            TroopIncrementCache rawIncrementsCache = new TroopIncrementCache(trainingPlan);

            // The century pass calls DrillEfficiency with true and the current number of remaining
            // men. Drill is the only century category scaled by something other than 1.
            float drillEfficiency = trainingPlan.Drill.DrillEfficiency(true, centuryAccessor.GetSize().RemainingMen);
            turnBufferCentury.AssignDiscipline(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Drill.Discipline, drillEfficiency));
            turnBufferCentury.AssignEndurance(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Drill.Endurance, drillEfficiency));

            // Artillery, engineering and the duties score are assigned only at century level;
            // PerformTrainingPeople gives persons none of them.
            int artilleryIncrement = troopEfficiencyApplier.FinalPoints(trainingPlan.Drill.ArtilleryTraining(), 1);
            turnBufferCentury.AssignArtillery(artilleryIncrement);

            turnBufferCentury.AssignSword(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Sword.Training, 1));
            turnBufferCentury.AssignShield(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Shield.Training, 1));
            turnBufferCentury.AssignJavelin(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Javelin.Training, 1));

            // Each physical attribute also yields its own endurance share. AssignEndurance is
            // therefore called separately for drill, each of the four attributes and workload,
            // each call with its own value.
            turnBufferCentury.AssignStrength(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Strength.MainAttribute, 1));
            turnBufferCentury.AssignEndurance(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Strength.Endurance, 1));
            turnBufferCentury.AssignConstitution(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Constitution.MainAttribute, 1));
            turnBufferCentury.AssignEndurance(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Constitution.Endurance, 1));
            turnBufferCentury.AssignQuickness(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Quickness.MainAttribute, 1));
            turnBufferCentury.AssignEndurance(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Quickness.Endurance, 1));
            turnBufferCentury.AssignCoordination(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Coordination.MainAttribute, 1));
            turnBufferCentury.AssignEndurance(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.Coordination.Endurance, 1));

            // The duties increment is scaled by efficiency first, and the plan's Decay is added
            // afterwards, so efficiency never alters the decay part. The sum goes to the
            // activities buffer, not the century one.
            int dutiesScoreInc = trainingPlan.OtherDuties.ScoreIncrement;
            dutiesScoreInc = troopEfficiencyApplier.FinalPoints(dutiesScoreInc, 1);
            dutiesScoreInc += trainingPlan.OtherDuties.Decay;
            turnBufferActivities.AssignDuties(dutiesScoreInc);

            turnBufferCentury.AssignDiscipline(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.OtherDuties.Discipline, 1));

            int engineeringTraining = trainingPlan.OtherDuties.EngineeringTraining();
            turnBufferCentury.AssignEngineering(troopEfficiencyApplier.FinalPoints(engineeringTraining, 1));


            turnBufferCentury.AssignEndurance(troopEfficiencyApplier.FinalPoints(rawIncrementsCache.WorkloadEndurance.Training, 1));


            // Records what this turn actually used: the plan itself and the two troop efficiencies
            // computed at the start.
            history.RegisterTraining(trainingPlan);
            history.RegisterStressEfficiency(troopMedianStressEfficiency);
            history.RegisterNurturingEfficiency(troopMedianNurturingEfficiency);


            PerformTrainingPeople(rawIncrementsCache, turnBufferPeople);

            PerformPrincipalisImprovementProgression(turnBufferPeople);

            history.TrainingTurns++;
        }    
        
        /// <summary>
        /// Troop-wide stress efficiency, taken from the century's stress tracker. The overload
        /// below uses one legionary's tracker instead, and throws through GetLegionary when the id
        /// is not in the century.
        /// </summary>
        public float GetStressTrainingEfficiency()
        {
            return stressCalculator.TrainingEfficiency(centuryAccessor.GetStressTracker());
        }
        public float GetStressTrainingEfficiency(long personId)
        {
            return stressCalculator.TrainingEfficiency(GetLegionary(personId).StressTracker);
        }

        public float GetNurturingTrainingEfficiency()
        {
            return nurturingEfficiencyCalculator.TrainingEfficiency();
        }

        /// <summary>
        /// The consequence is computed from the plan and returned rather than applied, so a caller
        /// can pass the same value to both ApplyStressCentury and ApplyStressPeople.
        /// </summary>
        public StressConsequence GetStressConsequence()
        {
            return stressCalculator.GetConsequence(trainingPlan, true);
        }

        public void ApplyStressCentury(TurnChangeBuffer turnBufferCentury, OpinionsChangeBuffer turnBufferOpinions, StressConsequence consequence)
        {
            // The same consequence is applied to both the century change buffer and the opinions
            // buffer.
            StressConsequenceApplier.ApplyConsequence(consequence, turnBufferCentury);
            StressConsequenceApplier.ApplyConsequence(consequence, turnBufferOpinions);
        }
        /// <summary>
        /// Every person buffer receives the identical consequence. The lookup through GetLegionary
        /// throws when a key is not one of the century's people.
        /// </summary>
        public void ApplyStressPeople(IReadOnlyDictionary<long, TurnChangeBuffer> turnBufferPeople, StressConsequence consequence)
        {
            foreach (var item in turnBufferPeople)
            {
                var buffer = item.Value;
                var character = GetLegionary(item.Key).ContainedCharacter;

                StressConsequenceApplier.ApplyConsequence(consequence, buffer);
            }
        }

        /// <summary>
        /// The century declines in attributes, skills and its century-specific skills.
        /// ApplyDeclinePeople covers only attributes and skills for each person.
        /// </summary>
        public void ApplyDeclineCentury(TurnChangeBuffer turnBufferCentury)
        {
            //Apply to Century
            decliner.AttributesDecline(centuryAccessor.GetAttributesLevelable(), turnBufferCentury);
            decliner.SkillsDecline(centuryAccessor.GetSkillsLevelable(), turnBufferCentury);
            decliner.CenturySkillsDecline(centuryAccessor.GetCenturySpecificSkillsLevelable(), turnBufferCentury);
        }
        public void ApplyDeclinePeople(IReadOnlyDictionary<long, TurnChangeBuffer> turnBufferPeople)
        {
            foreach (var item in turnBufferPeople)
            {
                var buffer = item.Value;
                // GetLegionary throws for an id outside the century, so the buffer dictionary must
                // hold only current members.
                TrainableEntity trainableEntity = GetLegionary(item.Key).TrainablePerson;

                //Apply to People
                decliner.AttributesDecline(trainableEntity.Attributes, buffer);
                decliner.SkillsDecline(trainableEntity.Skills, buffer);
            }
        }



        /// <summary>
        /// Dictionary.Add throws ArgumentException for an id already present. Each new person
        /// starts with a fresh CharacterSpecialization.
        /// </summary>
        public void AddPerson(long id)
        {
            activeSpecializations.Add(id, new CharacterSpecialization());
        }
        /// <summary>
        /// Removing an id that is absent does nothing; Remove's false result is not checked.
        /// </summary>
        public void RemovePerson(long id)
        {
            activeSpecializations.Remove(id);
        }

        /// <summary>
        /// Both accessors index the dictionary directly and throw KeyNotFoundException for an id
        /// that was never added through AddPerson.
        /// </summary>
        public Specialization GetSpecialization(long personId)
        {
            return activeSpecializations[personId].Current;
        }
        public void SetSpecialization(long personId, Specialization specialization)
        {
            activeSpecializations[personId].Current = specialization;
        }

        /// <summary>
        /// Maps the specialization to its intensity under the plan, then lets the refinement decide
        /// whether that intensity counts as ignored.
        /// </summary>
        public bool IsIgnoredSpecialization(Specialization specialization)
        {
            var intensity = specializationIntensityRetriever.GetIntensity(specialization);
            return specializationRefinement.IsIgnoredSpecialization(intensity);
        }

        public bool AnyIgnoredSpecialization()
        {
            // Returns false when no person has been added.
            return activeSpecializations.Any(s => IsIgnoredSpecialization(s.Value.Current));
        }

        /// <summary>
        /// Returns a new list of (id, current specialization) pairs, so later AddPerson,
        /// RemovePerson or SetSpecialization calls do not change entries already taken.
        /// </summary>
        public IEnumerable<(long, Specialization)> MakeSpecializationMemento()
        {
            var result = new List<(long, Specialization)>();

            foreach (var activeSpecialization in activeSpecializations)
            {
                result.Add((activeSpecialization.Key, activeSpecialization.Value.Current));
            }

            return result;
        }


        /// <summary>
        /// Second pass of PerformTraining. Every person gets the same raw increments as the
        /// century, scaled by that person's stress efficiency and the troop nurturing efficiency.
        /// The weapon and attribute categories are further scaled by how each category matches the
        /// person's chosen specialization.
        /// </summary>
        void PerformTrainingPeople(TroopIncrementCache rawIncrementsCache, IReadOnlyDictionary<long, TurnChangeBuffer> turnBufferPeople)
        {
            // Calculate drill efficiency directly from records so we have the same value we're registering 
            float drillEfficiency = trainingPlan.Drill.DrillEfficiency(false, centuryAccessor.GetSize().RemainingMen);
            // Taken once for the whole loop; only stress efficiency differs between people.
            float troopMedianNurturingEfficiency = GetNurturingTrainingEfficiency();
            foreach (var item in turnBufferPeople)
            {
                long personId = item.Key;
                // Throws KeyNotFoundException when this person was never registered with
                // AddPerson.
                CharacterSpecialization activeSpecialization = activeSpecializations[personId];

                TurnChangeBuffer buffer = item.Value;

                // The intensity of the person's own specialization is computed once. The local
                // function below pairs it with each training category to give that category's
                // efficiency.
                int specializedTrainingIntensity = specializationIntensityRetriever.GetIntensity(activeSpecialization.Current);
                Func<Specialization, float> SpecializationEfficiency = (trainingSpecialization) => {
                    return specializationRefinement.SpecializationBasedEfficiency
                    (activeSpecialization, trainingSpecialization, specializedTrainingIntensity);
                };
                EfficiencyApplier personEfficiencyApplier = new EfficiencyApplier(GetStressTrainingEfficiency(personId), troopMedianNurturingEfficiency);

                // Drill is scaled by the shared person drill efficiency, not by specialization.
                buffer.AssignDiscipline(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Drill.Discipline, drillEfficiency));
                buffer.AssignEndurance(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Drill.Endurance, drillEfficiency));

                var swordEfficiency = SpecializationEfficiency(specializationRefinement.Categories.Sword);
                buffer.AssignSword(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Sword.Training, swordEfficiency));
                var shieldEfficiency = SpecializationEfficiency(specializationRefinement.Categories.Shield);
                buffer.AssignShield(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Shield.Training, shieldEfficiency));
                var javelinEfficiency = SpecializationEfficiency(specializationRefinement.Categories.Javelin);
                buffer.AssignJavelin(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Javelin.Training, javelinEfficiency));

                var strengthEfficiency = SpecializationEfficiency(specializationRefinement.Categories.Strength);
                buffer.AssignStrength(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Strength.MainAttribute, strengthEfficiency));
                buffer.AssignEndurance(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Strength.Endurance, strengthEfficiency));
                var constitutionEfficiency = SpecializationEfficiency(specializationRefinement.Categories.Constitution);
                buffer.AssignConstitution(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Constitution.MainAttribute, constitutionEfficiency));
                buffer.AssignEndurance(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Constitution.Endurance, constitutionEfficiency));
                var quicknessEfficiency = SpecializationEfficiency(specializationRefinement.Categories.Quickness);
                buffer.AssignQuickness(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Quickness.MainAttribute, quicknessEfficiency));
                buffer.AssignEndurance(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Quickness.Endurance, quicknessEfficiency));
                var coordinationEfficiency = SpecializationEfficiency(specializationRefinement.Categories.Coordination);
                buffer.AssignCoordination(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Coordination.MainAttribute, coordinationEfficiency));
                buffer.AssignEndurance(personEfficiencyApplier.FinalPoints(rawIncrementsCache.Coordination.Endurance, coordinationEfficiency));



                // Other-duties discipline and workload endurance use a factor of 1, so
                // specialization never affects them.
                buffer.AssignDiscipline(personEfficiencyApplier.FinalPoints(rawIncrementsCache.OtherDuties.Discipline, 1));
                buffer.AssignEndurance(personEfficiencyApplier.FinalPoints(rawIncrementsCache.WorkloadEndurance.Training, 1));
            }

            // Registered once per turn after the loop, even when turnBufferPeople is empty.
            history.RegisterPersonDrillEfficiency(drillEfficiency);
        }

        /// <summary>
        /// Progression is derived from the century's current nurturing score and is the same amount
        /// for each of the three principales.
        /// </summary>
        void PerformPrincipalisImprovementProgression(IReadOnlyDictionary<long, TurnChangeBuffer> turnBufferPeople)
        {
            var people = centuryAccessor.GetCenturyPeople();
            int nurturingScore = centuryAccessor.GetNurturingReader().NurturingScore.Score;
            int progressionForTurn = principalisImprovementProgressionCalc.CalculateProgression(nurturingScore);

            void ProgressionForPrincipalis(Principalis principalis)
            {
                // The ?. skips a vacant post. A principalis that is present must have an Improver,
                // because the ! only quiets the compiler and a null Improver throws at run time.
                principalis?.Improver!.IncrementProgression(progressionForTurn);
            }

            ProgressionForPrincipalis(people.Optio!);
            ProgressionForPrincipalis(people.Signifer!);
            ProgressionForPrincipalis(people.Tesserarius!);
        }

        /// <summary>
        /// Throws a plain Exception naming the id when it is not among the century's people, so
        /// callers never receive a null legionary.
        /// </summary>
        Legionary GetLegionary(long personId)
        {
            if (!centuryAccessor.GetCenturyPeople().TryGetById(personId, out Legionary? legionary))
            {
                throw new Exception(string.Format("Couldn't find character with id \"{0}\" among the troops", personId));
            }
            return legionary!;
        }

        /// <summary>
        /// Per-turn snapshot of the plan's raw increments for each category. WorkloadEndurance is
        /// the only entry that also reads the plan's TrainingSlots.
        /// </summary>
        class TroopIncrementCache
        {
            public TroopIncrementCache(TrainingPlanTroop trainingPlan)
            {
                Drill = new DrillCache(trainingPlan.Drill);
                OtherDuties = new OtherDutiesCache(trainingPlan.OtherDuties);

                Sword = new SimpleCache(trainingPlan.Sword);
                Shield = new SimpleCache(trainingPlan.Shield);
                Javelin = new SimpleCache(trainingPlan.Javelin);
                Strength = new PhysicalCache(trainingPlan.Strength);
                Constitution = new PhysicalCache(trainingPlan.Constitution);
                Quickness = new PhysicalCache(trainingPlan.Quickness);
                Coordination = new PhysicalCache(trainingPlan.Coordination);
                WorkloadEndurance = new WorkloadBasedCache(trainingPlan.WorkloadEndurance, trainingPlan.TrainingSlots);
            }

            public DrillCache Drill { get; }
            public OtherDutiesCache OtherDuties { get; }

            public SimpleCache Sword { get; }
            public SimpleCache Shield { get; }
            public SimpleCache Javelin { get; }
            public PhysicalCache Strength { get; }
            public PhysicalCache Constitution { get; }
            public PhysicalCache Quickness { get; }
            public PhysicalCache Coordination { get; }
            public WorkloadBasedCache WorkloadEndurance { get; }
        }

    }
}
