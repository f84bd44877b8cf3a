namespace Vellezo.Cent.Operation.Persistence
{
	/// <summary>
	/// Sets the Operation model status with the data lodaed from a previous save.
	/// </summary>
	public class OperationDataLoader
	{
		private StepCount stepCount;
		private GoalCount goalCount;

		public OperationDataLoader(StepCount stepCount, GoalCount goalCount)
		{
			this.stepCount = stepCount;
			this.goalCount = goalCount;
		}

		/// <summary>
		/// Only the counters change; callers must request a refresh so the UI shows the loaded
		/// values.
		/// </summary>
		public void LoadData(SavedOperation dataToLoad)
		{
			stepCount.Step = dataToLoad.OperationStep;
			goalCount.BattleGoalsReached = dataToLoad.BattleGoalsReached;
		}
	}
}
