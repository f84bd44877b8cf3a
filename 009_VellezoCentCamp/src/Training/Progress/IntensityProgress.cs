/*
 * Serializable inline pair that maps an intensity asset to an xp gain. Intensity exposes the
 * asset's level, not the asset itself.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Progress
{
    [Serializable]
    public class IntensityProgress
    {
        [SerializeField]
        Intensity intensity;
        [SerializeField]
        int xp;

        public int Intensity => intensity.Level;
        public int Xp => xp;
    }
}
