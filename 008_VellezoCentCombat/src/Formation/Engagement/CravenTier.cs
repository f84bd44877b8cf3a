namespace Vellezo.Cent.Combat.Formation.Engagement
{
    using System;
    using UnityEngine;

    /// <summary>
    /// Craven Tier only change depending on a unit's Craven value.
    /// </summary>
    [Serializable]
    public class CravenTier
    {
        [SerializeField]
        [Tooltip("Craven value triggering these penalties")]
        private int threshold;

        [SerializeField]
        private CravenPenalty penalty;

        public int Threshold => this.threshold;

        public CravenPenalty Penalty => this.penalty;
    }
}
