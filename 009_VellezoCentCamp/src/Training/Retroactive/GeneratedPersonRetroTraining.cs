/*
 * Replays past training on a generated person's skills so they start with experience already
 * earned. SimulatePreviousTraining first turns each pre-game batch into a synthetic history, where
 * every activity repeats the batch intensity for its number of turns. It then replays the
 * century's recorded history. Every replay runs through SimulateTrainingBatch and shares one
 * SkillsChangeBuffer. For each turn, that method turns intensity into points through the progress
 * curves, scales the points by efficiency, adds them to the buffer, applies decline and flushes.
 * SetPreGameTrainingBatches must be called before simulating, because the loop walks the stored
 * collection.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using Vellezo.Cent.Camp.Buffers;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.RetroactiveTraining;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Camp.Training.Progress;
using Vellezo.Cent.Camp.Training.Decline;
using Vellezo.Cent.CharacterSuperstructure.Expertise;

namespace Vellezo.Cent.Camp.Training.Retroactive
{
    public class GeneratedPersonRetroTraining : IGeneratedPersonRetroTraining
    {
        private TrainingAccessor trainingAccessor;
        private RetroTrainingProgress progress;
        private IDefaultRetroTraining defaultMissing;
        private DeclineCalculator skillsDeclineCalculator;

        /// <summary>
        /// Stays null until SetPreGameTrainingBatches is called; a foreach over null throws.
        /// </summary>
        private IReadOnlyCollection<IPreGameTrainingBatch> preGameTrainingBatches;


        public GeneratedPersonRetroTraining(TrainingAccessor trainingAccessor, RetroTrainingProgress progress, IDefaultRetroTraining defaultMissing, DeclineCalculator skillsDeclineCalculator)
        {
            this.trainingAccessor = trainingAccessor;
            this.progress = progress;
            this.defaultMissing = defaultMissing;
            this.skillsDeclineCalculator = skillsDeclineCalculator;
        }


        public void SetPreGameTrainingBatches(IReadOnlyCollection<IPreGameTrainingBatch> preGameTrainingBatches)
        {
            this.preGameTrainingBatches = preGameTrainingBatches;
        }

        public void SimulatePreviousTraining(ISkillSetLevelable personSkills, ExpertiseTrackerTroop centuryExpertise)
        {
            // One buffer serves all batches and the century history; each turn's points collect in
            // its XpRegister until Flush levels personSkills.
            SkillsChangeBuffer tempSkillsBuffer = new SkillsChangeBuffer(new Registers.SkillsChangeRegister(), personSkills);

            foreach (IPreGameTrainingBatch batch in preGameTrainingBatches)
            {
                // Synthetic history: a batch with Turns 3 gives three identical entries in every
                // intensity register and ends with TrainingTurns 3.
                var history = new TrainingStatisticsCentury();
                for (int i = 0; i < batch.Turns; i++)
                {
                    history.Drill.Add(batch.Intensity);
                    history.OtherDuties.Add(batch.Intensity);
                    history.Javelin.Add(batch.Intensity);
                    history.Shield.Add(batch.Intensity);
                    history.Sword.Add(batch.Intensity);
                    history.RegisterStressEfficiency(batch.StressEfficiency);
                    history.RegisterNurturingEfficiency(batch.NurturingEfficiency);
                    // Drill efficiency for the person is fixed at 1 for pre-game turns; only
                    // stress and nurturing efficiencies come from the batch.
                    history.RegisterPersonDrillEfficiency(1f);

                    history.TrainingTurns++;
                }
                // Each batch gets a fresh, empty expertise tracker, so decline for pre-game turns
                // is not worked out against the real centuryExpertise.
                SimulateTrainingBatch(personSkills, history, new ExpertiseTrackerTroop(), tempSkillsBuffer);
            }

            var centuryHistory = trainingAccessor.GetTroopAccessor().GetHistory();

            // The real century history runs last, after every pre-game batch, and uses the actual
            // century expertise.
            SimulateTrainingBatch(personSkills, centuryHistory, centuryExpertise, tempSkillsBuffer);
        }

        private void SimulateTrainingBatch(ISkillSetLevelable personSkills, TrainingStatisticsCentury trainingHistory,
                                            ExpertiseTrackerTroop centuryExpertise, SkillsChangeBuffer skillsBuffer)
        {
            EfficiencyApplier efficiencyApplier = new EfficiencyApplier(1f);
            // The decliner gets this history's total turn count, and each turn below passes its
            // 1-based number.
            RetroSkillsDecliner skillsDecliner = new RetroSkillsDecliner(skillsDeclineCalculator, centuryExpertise, trainingHistory.TrainingTurns);
            for (int i = 0; i < trainingHistory.TrainingTurns; i++)
            {
                // Apply turn training results
                int turn = i + 1;
                // Turn i reads index i of every register; entries missing there fall back to the
                // defaults in defaultMissing.
                efficiencyApplier.StressEfficiency = GetEfficiencyOrDefault(trainingHistory.StressEfficiencies, i);
                efficiencyApplier.NurturingEfficiency = GetEfficiencyOrDefault(trainingHistory.NurturingEfficiencies, i);

                int disciplineDrillPoints = progress.DisciplineDrillProgress.GetProgress(GetIntensityOrDefault(trainingHistory.Drill, i));
                // Only drill discipline uses the per-person drill efficiency; every other activity
                // passes a factor of 1.
                disciplineDrillPoints = efficiencyApplier.FinalPoints(disciplineDrillPoints, GetEfficiencyOrDefault(trainingHistory.PersonDrillEfficiencies, i));
                skillsBuffer.XpRegister.Discipline += disciplineDrillPoints;

                int disciplineDutiesPoints = progress.DisciplineDutiesProgress.GetProgress(GetIntensityOrDefault(trainingHistory.OtherDuties, i));
                disciplineDutiesPoints = efficiencyApplier.FinalPoints(disciplineDutiesPoints, 1f);
                // Drill points and duty points both add into the Discipline register.
                skillsBuffer.XpRegister.Discipline += disciplineDutiesPoints;

                int javelinPoints = progress.JavelinProgress.GetProgress(GetIntensityOrDefault(trainingHistory.Javelin, i));
                javelinPoints = efficiencyApplier.FinalPoints(javelinPoints, 1f);
                skillsBuffer.XpRegister.Javelin += javelinPoints;

                int meleeShieldPoints = progress.ShieldProgress.GetProgress(GetIntensityOrDefault(trainingHistory.Shield, i));
                meleeShieldPoints = efficiencyApplier.FinalPoints(meleeShieldPoints, 1f);
                skillsBuffer.XpRegister.Shield += meleeShieldPoints;

                int meleeSwordPoints = progress.SwordProgress.GetProgress(GetIntensityOrDefault(trainingHistory.Sword, i));
                meleeSwordPoints = efficiencyApplier.FinalPoints(meleeSwordPoints, 1f);
                skillsBuffer.XpRegister.Sword += meleeSwordPoints;

                // Apply decline
                skillsDecliner.SkillsDecline(personSkills, skillsBuffer, turn);

                // Apply skill buffer = calculate final skills xp points on each one and level them if needed
                skillsBuffer.Flush();
            }
        }

        /// <summary>
        /// When GetByIndex yields no value for the turn, the Level of the configured default
        /// intensity is used.
        /// </summary>
        private int GetIntensityOrDefault(IntensityRegister register, int index)
        {
            int? intensity = register.GetByIndex(index);
            if (!intensity.HasValue)
            {
                return defaultMissing.DefaultIntensity.Level;
            }
            return intensity.Value;
        }

        /// <summary>
        /// Only indexes past the end fall back. With 2 recorded efficiencies, index 2 logs a
        /// warning and returns DefaultEfficiency.
        /// </summary>
        private float GetEfficiencyOrDefault(IReadOnlyCollection<float> efficiencyCollection, int index)
        {
            if (index >= efficiencyCollection.Count)
            {
                // Missing collection element
                Debug.LogWarning($"Efficiency for index {index} not found, returning default");
                return defaultMissing.DefaultEfficiency;
            }
            return efficiencyCollection.ElementAtOrDefault(index);
        }
    }
}
