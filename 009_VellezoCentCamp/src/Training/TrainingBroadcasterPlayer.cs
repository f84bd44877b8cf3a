/*
 * Points the relay at a player manager's plan slots. Unlistening skips null, so it is safe to call
 * before any manager exists, while listening needs a non-null manager.
 */
namespace Vellezo.Cent.Camp.Training
{
    public class TrainingBroadcasterPlayer : TrainingBroadcaster
    {
        public void ListenTraining(PlayerTrainingManager trainingManager)
        {
            ListenTrainingSlots(trainingManager.TrainingPlan.TrainingSlots);
        }

        public void UnlistenTraining(PlayerTrainingManager trainingManager)
        {
            if (trainingManager != null)
            {
                UnlistenTrainingSlots(trainingManager.TrainingPlan.TrainingSlots);
            }
        }
    }
}
