using Vellezo.Cent.Common.General;

using System.Collections.Generic;

using UnityEngine;

namespace Vellezo.Cent.Operation
{
    /// <summary>
    /// The plan made from two lists. The first conatins the narration to  launch for each step. 
    /// Another containing stashes blocked indices.
    /// </summary>
    [CreateAssetMenu(fileName = "Operation Plan", menuName = "Cent/Operation/Plan")]
    public class OperationPlan : ScriptableObject, IOperationPlan
    {
        /// <summary>
        /// One narration per step; the array length is the number of steps.
        /// </summary>
        [SerializeField] private NarrationAbstract[] stepNarrations;
        /// <summary>
        /// Indices beyond the narration count never match a real step.
        /// </summary>
        [SerializeField, Tooltip("Steps for which the possibility to change equipment is suspended. The first step is 0.")] private List<int> noStashSteps;

        public int Steps => stepNarrations.Length;
        public IReadOnlyCollection<NarrationAbstract> StepNarrations => stepNarrations;
        public IReadOnlyCollection<int> NoStashSteps => noStashSteps;

        private void OnValidate()
        {
        }
    }
}
