/*
 * Points the relay at a troop manager's plan slots. Unlistening skips null, so it is safe to call
 * before any manager exists, while listening needs a non-null manager.
 */
namespace Vellezo.Cent.Camp.Training
{
    public class TrainingBroadcasterTroop : TrainingBroadcaster
    {
        public void ListenTraining(TroopTrainingManager trainingManager)
        {
            ListenTrainingSlots(trainingManager.TrainingPlan.TrainingSlots);
        }

        public void UnlistenTraining(TroopTrainingManager trainingManager)
        {
            if (trainingManager != null)
            {
                UnlistenTrainingSlots(trainingManager.TrainingPlan.TrainingSlots);
            }
        }
    }
}
