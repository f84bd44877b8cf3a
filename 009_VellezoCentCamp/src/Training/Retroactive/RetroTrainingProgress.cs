/*
 * Holds the five progress tables used when replaying training retroactively: discipline from
 * drill, discipline from duties, and the javelin, shield and sword tables. All are set once in the
 * constructor and exposed through read-only properties. The class does no lookup itself, so
 * callers query each table by intensity.
 */
using Vellezo.Cent.Camp.Training.Progress;

namespace Vellezo.Cent.Camp.Training.Retroactive
{
    public class RetroTrainingProgress
    {
        ITrainingProgress disciplineDrillProgress;

        public RetroTrainingProgress(ITrainingProgress disciplineDrillProgress, ITrainingProgress disciplineDutiesProgress, ITrainingProgress javelinProgress, ITrainingProgress shieldProgress, ITrainingProgress swordProgress)
        {
            this.disciplineDrillProgress = disciplineDrillProgress;
            this.disciplineDutiesProgress = disciplineDutiesProgress;
            this.javelinProgress = javelinProgress;
            this.shieldProgress = shieldProgress;
            this.swordProgress = swordProgress;
        }

        /// <summary>
        /// The remaining four fields are declared after the constructor; their position in the
        /// class does not affect their use.
        /// </summary>
        ITrainingProgress disciplineDutiesProgress;
        ITrainingProgress javelinProgress;
        ITrainingProgress shieldProgress;
        ITrainingProgress swordProgress;
        public ITrainingProgress DisciplineDrillProgress => disciplineDrillProgress;

        public ITrainingProgress DisciplineDutiesProgress => disciplineDutiesProgress;

        public ITrainingProgress JavelinProgress => javelinProgress;


        public ITrainingProgress ShieldProgress => shieldProgress;


        public ITrainingProgress SwordProgress => swordProgress;
    }
}
