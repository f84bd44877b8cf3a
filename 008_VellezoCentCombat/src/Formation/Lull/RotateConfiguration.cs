/*
 * Designer-set values for the rotate step, read through IRotateConfiguration. RotateCalculator
 * interpolates the three cohesion losses by Discipline and uses minCohesionConstraint as its
 * inclusive rotation threshold. The modifiers are only stored and exposed here.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace Vellezo.Cent.Combat.Formation.Lull
{
    public class RotateConfiguration : ScriptableObject, IRotateConfiguration
    {
        /// <summary>
        /// This is the value RotateCalculator reaches at Discipline 1 or below.
        /// </summary>
        [SerializeField, Tooltip("Cohesion loss for the lowest possible DSP value")]
        private int cohesionLossWorst;
        /// <summary>
        /// This is the value reached at exactly Discipline 50; both interpolation ranges meet here.
        /// </summary>
        [SerializeField, Tooltip("Cohesion loss for the DSP of average professional units")]
        private int cohesionLossMiddle;
        /// <summary>
        /// This is the value reached at Discipline 99 or above.
        /// </summary>
        [SerializeField, Tooltip("Cohesion loss for the highest possible DSP")]
        private int cohesionLossBest;

        [SerializeField, Tooltip("Units with Cohesion below this value at the end of an Engagement cannot rotate")]
        private int minCohesionConstraint;

        /// <summary>
        /// Per the tooltips, these apply while a formation is freshly rotated, the flag that
        /// RotatePerformer sets on the battalion.
        /// </summary>
        [Header("Modifiers")]
        [SerializeField, Tooltip("Modifier to Clash Capacity when a formation is Freshly Rotated")]
        private int modifierClashCapacity;
        [SerializeField, Tooltip("Modifier to Threat and Kill rolls in Formation Kill when a formation is Freshly Rotated")]
        private int modifierFormationKill;

        public int CohesionLossWorst => cohesionLossWorst;
        public int CohesionLossMiddle => cohesionLossMiddle;
        public int CohesionLossBest => cohesionLossBest;
        public int MinCohesionConstraint => minCohesionConstraint;
        public int ModifierClashCapacity => modifierClashCapacity;
        public int ModifierFormationKill => modifierFormationKill;

        /// <summary>
        /// The body is empty, so nothing keeps the three loss values ordered.
        /// </summary>
        private void OnValidate()
        {

        }
    }
}
