/*
 * Adds administration and nurturing registers to the base statistics for the player and records
 * one plan per call into all nine registers.
 */
using Vellezo.Cent.Camp.Training.Plans;
namespace Vellezo.Cent.Camp.Training
{
    public class TrainingStatisticsPlayer : TrainingStatistics
    {
        private readonly IntensityRegister administration;
        private readonly IntensityRegister nurturing;

        public TrainingStatisticsPlayer() : base()
        {
            administration = new IntensityRegister();
            nurturing = new IntensityRegister();
        }

        public IntensityRegister Administration
        {
            get { return administration; }
        }

        public IntensityRegister Nurturing
        {
            get { return nurturing; }
        }

        /// <summary>
        /// Records the base registers first, then the two player registers, each taking the plan's
        /// current intensity.
        /// </summary>
        public void RegisterTraining(TrainingPlanPlayer plan)
        {
            RegisterBaseTraining(plan);
            Administration.Add(plan.Administration.Intensity);
            Nurturing.Add(plan.Nurturing.Intensity);
        }
    }
}
