/*
 * A Unity asset holding fatigue cost tuning: a base cost for six actions and two adjustments, all
 * exposed read-only through IFatigueCostConfiguration.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.FatigueCost
{
    public class FatigueCostConfiguration : ScriptableObject, IFatigueCostConfiguration
    {
        /// <summary>
        /// Base costs are plain ints taken from the asset, with no range check here.
        /// </summary>
        [SerializeField]
        private int strike;

        [SerializeField]
        private int feint;

        [SerializeField]
        private int bash;

        [SerializeField]
        private int recover;

        [SerializeField]
        private int prepareAttack;

        [SerializeField]
        private int defensiveFocusAttacked;

        public int Strike => strike;

        public int Feint => feint;

        public int Bash => bash;

        public int Recover => recover;

        public int PrepareAttack => prepareAttack;

        public int DefensiveFocusAttacked => defensiveFocusAttacked;

        [SerializeField]
        [Space(10)]
        [Tooltip("Increment to cost of any action if the Fighter changed Attitude after the first action in his turn")]
        private int changedAttitudeIncrement;

        /// <summary>
        /// FatigueCostByStance.GetCost uses this as an integer divisor of missing stance. It must
        /// not be zero, and any remainder below it adds nothing.
        /// </summary>
        [SerializeField]
        [Space(10)]
        [Tooltip("Cost is incremented by 1 every MissingStancePerIncrement points of missing Stance")]
        private int missingStancePerIncrement;

        public int ChangedAttitudeIncrement => changedAttitudeIncrement;

        public int MissingStancePerIncrement => missingStancePerIncrement;

        private void OnValidate()
        {
            
        }
    }
}
