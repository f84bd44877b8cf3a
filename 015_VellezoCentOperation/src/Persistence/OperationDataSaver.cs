namespace Vellezo.Cent.Operation.Persistence
{
	/// <summary>
	/// Extracts the entire state of an Operation saved in the model that needs to be saved, 
	/// from inside the Operation Model, and makes a package of model data to save.
	/// </summary>
	public class OperationDataSaver
	{
		StepCount stepCount;
		GoalCount goalCount;

		public OperationDataSaver(StepCount stepCount, GoalCount goalCount)
		{
			this.stepCount = stepCount;
			this.goalCount = goalCount;
		}

		/// <summary>
		/// The result is a snapshot: later steps or goals do not change it.
		/// </summary>
		public SavedOperation GetSaveData()
		{
			SavedOperation result = new SavedOperation(stepCount.Step, goalCount.BattleGoalsReached);
			return result;
		}
	}
}
