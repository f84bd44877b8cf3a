/*
 * Rebuilds the training state from scratch while keeping the player's progress and the troops'
 * training plan. Both are captured before the rebuild and loaded back into the new training
 * afterwards. The player's nurturing quality is then reset to the configured initial chores value.
 */
using Vellezo.Cent.Camp.Persistence.Training;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Training.Plans;

namespace Vellezo.Cent.Transfer
{
    public class TransferTrainingResetter
    {
        private TrainingAccessor accessor;
        private TrainingDataSaver saver;
        private TrainingDataLoader reloader;
        private ChoresConfiguration choresSettings;

        public TransferTrainingResetter(TrainingAccessor accessor, TrainingDataSaver saver, TrainingDataLoader reloader, ChoresConfiguration choresSettings)
        {
            this.accessor = accessor;
            this.saver = saver;
            this.reloader = reloader;
            this.choresSettings = choresSettings;
        }

        public void Reset()
        {
            // Captured before CreateNewTraining, because the player's state must be read while the
            // current training still exists.
            SavedPlayerTrainingManager save = saver.GetPlayerSaveData();
            // The troop plan is recorded before the reset for the same reason, and reloaded last.
            TrainingPlanTroopRecord troopRecord = new TrainingPlanTroopRecord(accessor.GetTroopAccessor().GetTrainingPlan());

            accessor.CreateNewTraining();
            
            // Continuing the Training
            reloader.LoadPartialPlayer(save);
            // Set after the partial player load, so the loaded nurturing score is overwritten with
            // the configured initial value.
            accessor.GetPlayerAccessor().GetNurturingQuality().Score = choresSettings.Initial;

            // The Troops removal restarts the Specializations - ok, therefore we now add them back to retain the normal state
            reloader.LoadPartialTroopPlan(troopRecord);
        }
    }
}
