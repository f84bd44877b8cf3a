/*
 * Holds the current troop training manager and keeps the shared broadcaster subscribed to that
 * manager's training slots. The getters forward to the plan, history and duties quality. Before
 * SetNewTroopManager runs, GetManager returns null and the other getters throw
 * NullReferenceException.
 */
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Camp.Training.Accessors
{
    public class TroopTrainingAccessor
    {
        private TroopTrainingManager troopManager;

        private readonly TrainingBroadcasterTroop broadcaster;

        internal TroopTrainingAccessor(TrainingBroadcasterTroop broadcaster)
        {
            this.broadcaster = broadcaster;
        }

        public TrainingBroadcasterTroop Broadcaster => broadcaster;

        /// <summary>
        /// The old manager is unsubscribed first; null is skipped on the first call, while passing
        /// a null manager throws in ListenTraining.
        /// </summary>
        public void SetNewTroopManager(TroopTrainingManager troopManager)
        {
            broadcaster.UnlistenTraining(this.troopManager);

            this.troopManager = troopManager;

            broadcaster.ListenTraining(this.troopManager);
        }

        public TroopTrainingManager GetManager()
        {
            return troopManager;
        }

        public TrainingPlanTroop GetTrainingPlan()
        {
            return troopManager.TrainingPlan;
        }

        public TrainingStatisticsCentury GetHistory()
        {
            return troopManager.History;
        }

        public RangedScore GetDutiesQuality()
        {
            return troopManager.DutiesQuality;
        }
    }
}
