using Vellezo.Cent.CharacterSuperstructure.PhasesCore;
using Vellezo.Cent.Operation.Persistence;

using UnityEngine;

namespace Vellezo.Cent.Operation
{
    /// <summary>
    /// Composes an Operation Phase object, using a Factory made from the components 
    /// that are shared with all Operation Phases and one made by the components specific 
    /// to the single phase.
    /// </summary>
    public class OperationPhaseMaker : MonoBehaviour
    {
		[SerializeField] private OperationFactory factory;
		[SerializeField] private OperationPersistenceHandler persistenceHandler;
		private void Awake () 
		{
			// The counters are shared by the model and the persistence data, so a load written
			// into them is seen by the model.
			StepCount stepCount = new StepCount();
			GoalCount goalCount = new GoalCount();
			StepLauncher stepLauncher = factory.MakeStepLauncher();
			StashAccessibility stashAccessibility = factory.MakeStashAccessibility();
			OperationModel operationModel = factory.MakeModel(stepCount, stashAccessibility, goalCount, stepLauncher);
			IOperationView operationView = factory.MakeView();
			// The end processor and controller are not kept; they must hook into the model and
			// view they receive.
			factory.MakeEndProcessor(operationModel);
			factory.MakeController(operationView, operationModel);
			OperationPersistenceData persistenceData = new OperationPersistenceData(operationModel, stepCount, goalCount);
			// The handler asset outlives the scene, so it is cleared again when the model
			// finishes.
			persistenceHandler.SetOperation(persistenceData);
		}

		private void OnValidate()
		{
		}
	}
}
