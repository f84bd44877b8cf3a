/*
 * Unity asset holding the tunable maximum drill penalty for active artillery, read through
 * IArtilleryPenaltyConfiguration; OnValidate performs no checks.
 */
using UnityEngine;


namespace Vellezo.Cent.Camp.Training
{
    public class ArtilleryPenaltyConfiguration : ScriptableObject, IArtilleryPenaltyConfiguration
    {
        [SerializeField, Tooltip("Penalty applied to drill if artillery is active and if the century were composed of a single troop")]
        private float maxDrillPenalty;


        public float MaxDrillPenalty { get { return maxDrillPenalty; } }




        void OnValidate()
        {

        }
    }
}
