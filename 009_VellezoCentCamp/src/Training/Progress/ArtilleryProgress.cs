/*
 * Designer-edited asset holding the artillery gains used by drill training. It gives a flat value
 * when artillery is inactive; when active, it gives a base value plus a bonus multiplied by the
 * drill intensity.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Progress
{
    public class ArtilleryProgress : ScriptableObject, IArtilleryProgress
    {
        [SerializeField]
        int activeProgress;

        [SerializeField]
        [Tooltip("When Artillery is active, for each Training Point in Drill this bonus is added to the Active Progress")]
        int activePerDrillBonus;

        [SerializeField]
        int inactiveProgress;

        public int ActiveProgress => activeProgress;
        public int ActivePerDrillBonus => activePerDrillBonus;
        public int InactiveProgress => inactiveProgress;

        void OnValidate()
        {
        }
    }
}
