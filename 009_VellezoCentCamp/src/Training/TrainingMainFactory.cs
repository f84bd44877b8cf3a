using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
    /// <summary>
    /// Makes the TrainingMainController entry point.
    /// </summary>
    public class TrainingMainFactory : ScriptableObject
    {
        /// <summary>
        /// Makes and configures the player and troop training selections.
        /// </summary>
        [SerializeField] private TrainingSelectionFactory trainingSelectionFactory;

        /// <summary>
        /// Make the global training controller.
        /// </summary>
        /// <param name="view">The instantiated training view.</param>
        /// <returns>The global training controller.</returns>
        public TrainingMainController MakeController(ITrainingMainView view)
        {
            // The selection factory is shared by every controller this makes, so its settings
            // apply to both tabs.
            return new TrainingMainController(view, trainingSelectionFactory);
        }

        /// <summary>
        /// OnValidate from unity.
        /// </summary>
        private void OnValidate()
        {}
    }
}
