using Vellezo.Cent.Common.General;

using System;
using System.Linq;

namespace Vellezo.Cent.Operation
{
	/// <summary>
	/// Contains the model performing the activities needed to launch in sequence the events 
	/// describing the single steps of the Operation
	/// </summary>
	public class StepLauncher
	{
		private IOperationPlan operationPlan;

		public event EventHandler PlanCompleted;

		public StepLauncher(IOperationPlan operationPlan)
		{
			this.operationPlan = operationPlan;
		}

		/// <summary>
		/// Provides the narrations to launch.
		/// </summary>
		/// <param name="step">A given step.</param>
		/// <returns>True if the Operation can still start a narration.</returns>
		public bool LaunchStep(int step)
		{
			// An index at or past the end means the plan is complete; the event may fire again on
			// each later call.
			if (step >= operationPlan.Steps)
			{
				PlanCompleted?.Invoke(this, null);
				return false;
			}
			// Element access is by position, so the narration order in the plan asset sets the
			// step order.
			NarrationAbstract currentNarration = operationPlan.StepNarrations.ElementAt(step);
			currentNarration.StartNarration();

			return true;
		}
	}
}
