/*
 * A serializable row of a decline table. A tier applies from minDistance upward and gives
 * basicDecline at that distance plus step for each extra point. For example, minimum 3, basic 2
 * and step 1 give 4 at distance 5.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Decline
{
    [Serializable]
    public class AbilityDeclineTier
    {
        [SerializeField, Tooltip("At this distance between current and base/potential level or above, a decline is considered at least in this Tier")]
        private int minDistance;

        [SerializeField, Tooltip("If the distance between current and base/potential level is exaclty minDistance, this is the base decline")]
        private int basicDecline;

        [SerializeField, Tooltip("For each point of distance above minDistance, decline is increased by this value")]
        private int step;

        public int MinDistance => minDistance;
        public int BasicDecline => basicDecline;
        public int Step => step;
    }
}
