namespace Vellezo.Cent.Operation
{
	/// <summary>
	/// Counts the steps completed in the Operation
	/// </summary>
	public class StepCount
	{
		private int step;

		public StepCount()
		{
			// Step 0 is the first narration in the plan.
			step = 0;
		}

		public int Step { get => step; set => step = value; }
	}
}
