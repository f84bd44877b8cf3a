using Vellezo.Cent.Camp.Buffers;
using Vellezo.Cent.Camp.Training.Stress;

namespace Vellezo.Cent.Camp.Training
{
    /// <summary>
    /// Takes care of the training calls related to the turn change
    /// </summary>
    public class TrainingCaller
    {
        /// <summary>
        /// Handles training for the player
        /// </summary>
        private PlayerTrainingManager playerTrainingManager;

        /// <summary>
        /// Handles training for the century
        /// </summary>
        private TroopTrainingManager troopTrainingManager;

        /// <summary>
        /// Initializes an instance of the TrainingCaller
        /// </summary>
        /// <param name="playerTrainingManager">Training manager of the player</param>
        /// <param name="troopTrainingManager">Training manager of the century</param>
        public TrainingCaller(PlayerTrainingManager playerTrainingManager, TroopTrainingManager troopTrainingManager)
        {
            this.playerTrainingManager = playerTrainingManager;
            this.troopTrainingManager = troopTrainingManager;
        }

        /// <summary>
        /// Performs all necessary training related calls
        /// </summary>
        /// <param name="turnChangeBuffers"></param>
        public void Train(TurnChangeBufferSet turnChangeBuffers)
        {
            // The player is processed fully before the century; the two never share a buffer
            // except opinions and activities.
            TurnChangeBuffer bufferPlayer = turnChangeBuffers.BufferPlayer;
            playerTrainingManager.PerformTraining(bufferPlayer, turnChangeBuffers.BufferOpinions, turnChangeBuffers.BufferActivities);
            // The consequence is read after training so it reflects the intensities just applied.
            StressConsequence playerStressConsequence = playerTrainingManager.GetStressConsequence();
            // Stress goes in before decline, so decline works on values already adjusted for
            // stress.
            playerTrainingManager.ApplyStress(bufferPlayer, playerStressConsequence);
            playerTrainingManager.ApplyDecline(bufferPlayer);

            TurnChangeBuffer bufferCentury = turnChangeBuffers.BufferCentury;
            troopTrainingManager.PerformTraining(bufferCentury, turnChangeBuffers.BufferPeople, turnChangeBuffers.BufferActivities);
            StressConsequence centuryStressConsequence = troopTrainingManager.GetStressConsequence();
            // Century and people get the same consequence, taken once, so both see one stress
            // outcome for the turn.
            troopTrainingManager.ApplyStressCentury(bufferCentury, turnChangeBuffers.BufferOpinions, centuryStressConsequence);
            troopTrainingManager.ApplyStressPeople(turnChangeBuffers.BufferPeople, centuryStressConsequence);
            // Decline comes last for the century too, after all stress is applied.
            troopTrainingManager.ApplyDeclineCentury(bufferCentury);
            troopTrainingManager.ApplyDeclinePeople(turnChangeBuffers.BufferPeople);
        }
    }
}
