/*
 * Holds the current player training manager and keeps the shared broadcaster subscribed to that
 * manager's training slots. The getters forward to the manager's plan, history and quality scores.
 * Until SetNewPlayerManager has run, GetManager returns null and every other getter throws
 * NullReferenceException.
 */
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Camp.Training.Accessors
{
    public class PlayerTrainingAccessor
    {
        private PlayerTrainingManager playerManager;

        private readonly TrainingBroadcasterPlayer broadcaster;

        internal PlayerTrainingAccessor(TrainingBroadcasterPlayer broadcaster)
        {
            this.broadcaster = broadcaster;
        }

        public TrainingBroadcasterPlayer Broadcaster => broadcaster;

        /// <summary>
        /// Unsubscribing from the old manager comes first, so the broadcaster never relays events
        /// from a replaced plan. On the first call the old value is null, which UnlistenTraining
        /// skips. Passing null here throws in ListenTraining.
        /// </summary>
        public void SetNewPlayerManager(PlayerTrainingManager playerManager)
        {
            broadcaster.UnlistenTraining(this.playerManager);

            this.playerManager = playerManager;

            broadcaster.ListenTraining(this.playerManager);
        }

        public PlayerTrainingManager GetManager()
        {
            return playerManager;
        }

        public TrainingPlanPlayer GetTrainingPlan()
        {
            return playerManager.TrainingPlan;
        }

        public TrainingStatisticsPlayer GetHistory()
        {
            return playerManager.History;
        }

        public RangedScore GetAdministrationQuality()
        {
            return playerManager.AdministrationQuality;
        }

        public RangedScore GetNurturingQuality()
        {
            return playerManager.NurturingQuality;
        }

        public EducationTracker GetEducationQuality()
        {
            return playerManager.EducationQuality;
        }
    }
}
