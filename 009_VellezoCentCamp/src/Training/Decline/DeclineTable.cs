/*
 * Unity asset holding the decline tiers in editor order; the calculator sorts them by minimum, so
 * order matters only between equal minimums.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Decline
{
    public class DeclineTable : ScriptableObject, IDeclineTable
    {
        [SerializeField] private List<AbilityDeclineTier> tiers;

        public IReadOnlyCollection<AbilityDeclineTier> Tiers => tiers;

        private void OnValidate()
        {
        }
    }
}
