using System.Linq;

namespace Vellezo.Cent.Operation
{
	/// <summary>
	/// Contains data about the steps during which the activity of the stash is frozen.
	/// </summary>
	public class StashAccessibility
	{
		private IOperationPlan operationPlan;

		public StashAccessibility(IOperationPlan operationPlan)
		{
			this.operationPlan = operationPlan;
		}

		/// <summary>
		/// A linear search over the list; duplicate entries have no effect.
		/// </summary>
		public bool IsStashBlocked(int step)
		{
			return operationPlan.NoStashSteps.Contains(step);
		}
	} 

}
