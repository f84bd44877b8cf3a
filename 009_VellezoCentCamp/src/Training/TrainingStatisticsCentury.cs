/*
 * Adds century-only history to the base statistics: registers for drill and other duties, lists of
 * stress, nurturing and person drill efficiencies, and a turn count. RegisterTraining appends one
 * intensity to each of the nine registers. Each efficiency list is filled by its own register
 * method, so the lists stay aligned only if callers register each efficiency once per turn.
 */
using System.Collections.Generic;
using Vellezo.Cent.Camp.Training.Plans;
namespace Vellezo.Cent.Camp.Training
{
    public class TrainingStatisticsCentury : TrainingStatistics
    {
        private readonly IntensityRegister drill;
        private readonly IntensityRegister otherDuties;
        private List<float> stressEfficiencies;
        private List<float> nurturingEfficiencies;
        private List<float> personDrillEfficiencies;
        private int trainingTurns;

        public TrainingStatisticsCentury() : base()
        {
            drill = new IntensityRegister();
            otherDuties = new IntensityRegister();
            stressEfficiencies = new List<float>();
            nurturingEfficiencies = new List<float>();
            personDrillEfficiencies = new List<float>();
            trainingTurns = 0;
        }

        public IntensityRegister Drill
        {
            get { return drill; }
        }

        public IntensityRegister OtherDuties
        {
            get { return otherDuties; }
        }

        /// <summary>
        /// Exposes the backing list through a read-only interface, so outside code can read it but
        /// cannot add through this property.
        /// </summary>
        public IReadOnlyCollection<float> StressEfficiencies
        {
            get { return stressEfficiencies; }
        }

        public IReadOnlyCollection<float> NurturingEfficiencies
        {
            get { return nurturingEfficiencies; }
        }

        public IReadOnlyCollection<float> PersonDrillEfficiencies
        {
            get { return personDrillEfficiencies; }
        }

        /// <summary>
        /// RegisterTraining does not change this; the caller sets it.
        /// </summary>
        public int TrainingTurns
        {
            get { return trainingTurns; }
            set { trainingTurns = value; }
        }

        /// <summary>
        /// Records the base registers first, then drill and other duties, all from the same plan.
        /// </summary>
        public void RegisterTraining(TrainingPlanTroop plan)
        {
            RegisterBaseTraining(plan);
            Drill.Add(plan.Drill.Intensity);
            OtherDuties.Add(plan.OtherDuties.Intensity);
        }

        public void RegisterStressEfficiency(float efficiency)
        {
            stressEfficiencies.Add(efficiency);
        }

        public void RegisterNurturingEfficiency(float efficiency)
        {
            nurturingEfficiencies.Add(efficiency);
        }

        public void RegisterPersonDrillEfficiency(float efficiency)
        {
            personDrillEfficiencies.Add(efficiency);
        }
    }
}
