using Vellezo.Cent.Common.General;

using System.Collections.Generic;

namespace Vellezo.Cent.Operation
{
	/// <summary>
	/// Describes the plan of Steps that the Operation will perform
	/// </summary>
    public interface IOperationPlan
    {
        /// <summary>
        /// The order of the collection is the order of the steps; the steps are indexed from 0.
        /// </summary>
        IReadOnlyCollection<NarrationAbstract> StepNarrations { get; }
        IReadOnlyCollection<int> NoStashSteps { get; }
        /// <summary>
        /// Must equal the number of narrations, since LaunchStep checks indices against it.
        /// </summary>
        int Steps { get; }
    }
}
