/*
 * Holds designer-set craven rules as a Unity asset: the allowed range for craven values, the
 * multipliers applied to accumulated craven depending on whether the leader is at the front or the
 * back, and the penalty tiers. GetTier picks the tier whose threshold is the highest one not above
 * a given value, or null when no tier qualifies.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement
{
    using System.Collections.Generic;
    using System.Linq;
    using Vellezo.Cent.Common.General;
    using UnityEngine;

    /// <summary>
    /// Configurable craven settings.
    /// </summary>
    public class CravenConfiguration : ScriptableObject, ICravenConfiguration
    {
        [SerializeField]
        [Tooltip("Craven value range allowed")]
        private MinMaxInt valueRange;

        [SerializeField]
        [Tooltip("The craven value accumulated is multiplied by this value when the leader is at the front")]
        private int frontMultiplier;

        [SerializeField]
        [Tooltip("The craven value accumulated is multiplied by this value when the leader is at the back")]
        private int backMultiplier;

        [SerializeField]
        private CravenTier[] tiers;

        public MinMaxInt ValueRange => this.valueRange;

        public int FrontMultiplier => this.frontMultiplier;

        public int BackMultiplier => this.backMultiplier;

        /// <summary>
        /// Array order does not matter to GetTier, which sorts by threshold itself.
        /// </summary>
        public IReadOnlyCollection<CravenTier> Tiers => this.tiers;

        public CravenTier GetTier(int cravenValue)
        {
            // E.g. with thresholds 10, 30 and 50, a value of 35 keeps 10 and 30 and returns 30,
            // while a value of 5 keeps nothing and returns null.
            return this.tiers
                    .Where(p => p.Threshold <= cravenValue)
                    .OrderByDescending(p => p.Threshold)
                    .FirstOrDefault();
        }

        private void OnValidate()
        {
        }
    }
}
