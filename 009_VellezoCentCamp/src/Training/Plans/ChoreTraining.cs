/*
 * Computes a chore activity's per-turn numbers from an intensity and a shared IChoreProgress
 * asset. The score gain scales with intensity, and the decay comes from the asset through a
 * replaceable alterator. Intensity can change at any time and is read again on every property
 * access.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Camp.Training.Progress;

namespace Vellezo.Cent.Camp.Training.Plans
{
    public class ChoreTraining : IIntensitySettableTraining
    {
        int intensity;
        IChoreProgress choreProgress;
        IValueAlterator<int> decayAlterator;

        public ChoreTraining(int initIntensity, IChoreProgress choreProgress)
        {
            intensity = initIntensity;
            this.choreProgress = choreProgress;
            decayAlterator = new ValueAlteratorNull<int>();
        }

        public int Intensity { get => intensity; set => intensity = value; }
        /// <summary>
        /// Until SetDecayAlterator swaps it, the decay goes through a ValueAlteratorNull instance.
        /// The value is recomputed on every read.
        /// </summary>
        public int Decay => decayAlterator.AlterateValue(choreProgress.Decay);
        /// <summary>
        /// Example: intensity 2 with a Step of 3 gives 6.
        /// </summary>
        public int ScoreIncrement => intensity * choreProgress.Step;

        public void SetDecayAlterator(IValueAlterator<int> decayAlterator)
        {
            this.decayAlterator = decayAlterator;
        }
    }
}
