using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using UnityEngine;
using Vellezo.Cent.Camp.Training.Accessors;

namespace Vellezo.Cent.Camp.Training
{
    /// <summary>
    /// Constructs a controller and dependencies to eventually open the ui for specialization selection.
    /// </summary>
    public class SpecializationSelectionFactory : ScriptableObject
    {
        /// <summary>
        /// Provides access to the centurion people.
        /// </summary>
        [SerializeField] private EntityAccessor entityAccessor;

        /// <summary>
        /// Provides access to the training elements.
        /// </summary>
        [SerializeField] private TrainingAccessor trainingAccessor;

        /// <summary>
        /// Making controller and model dependencies and injecting them in.
        /// </summary>
        /// <param name="view">Instance of the UI managed by the controller.</param>
        /// <returns></returns>
        public SpecializationSelectionController MakeController(ISpecializationSelectionView view)
        {
            // The model reads these two sources live, so people and specializations are always
            // current when the selection opens.
            CenturyPersonSet centuryPeople = entityAccessor.GetCenturyAccessor().GetCenturyPeople();
            TroopTrainingManager troopTrainingManager = trainingAccessor.GetTroopAccessor().GetManager();

            // The model is built before the controller so the controller can subscribe to its
            // events while constructing.
            SpecializationSelectionModel model = new SpecializationSelectionModel(centuryPeople, troopTrainingManager);
            return new SpecializationSelectionController(view, model);
        }

        /// <summary>
        /// OnValidate from unity.
        /// </summary>
        private void OnValidate()
        {}
    }
}
