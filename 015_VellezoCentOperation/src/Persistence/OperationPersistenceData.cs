/*
 * Bundles the model, seen as an ILoadableSection, with the StepCount and GoalCount instances it
 * shares. This lets the persistence handler read and overwrite the counters and ask the section to
 * refresh without knowing the model type.
 */
using Vellezo.Cent.Common.Persistence;

namespace Vellezo.Cent.Operation.Persistence
{
    /// <summary>
    /// The collection of objects needed to load/save an Operation status data.
    /// </summary>
    public class OperationPersistenceData
	{
		private ILoadableSection operationPhaseLoadable;
		private StepCount stepCount;
		private GoalCount goalCount;
		public OperationPersistenceData(ILoadableSection operationPhaseLoadable, StepCount stepCount, GoalCount goalCount)
		{
			this.operationPhaseLoadable = operationPhaseLoadable;
			this.stepCount = stepCount;
			this.goalCount = goalCount;
		}

		public ILoadableSection OperationPhaseLoadable => operationPhaseLoadable;
		public StepCount StepCount => stepCount;
		public GoalCount GoalCount => goalCount;
	}
}
