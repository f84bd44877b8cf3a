/*
 * Holds every intensity asset and answers range and lookup queries over their levels. It scans the
 * array with LINQ on each call.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Progress
{
    public class IntensityConfiguration : ScriptableObject, IIntensityConfiguration
    {
        [SerializeField]
        Intensity[] intensities;

        /// <summary>
        /// Min and Max throw InvalidOperationException when the array is empty.
        /// </summary>
        public int MinLevel => intensities.Min(i => i.Level);
        public int MaxLevel => intensities.Max(i => i.Level);

        public IIntensity GetIntensity(int level)
        {
            try
            {
                // With duplicate levels, the first asset in array order wins. A missing level is
                // rethrown as ArgumentOutOfRangeException.
                return intensities.First(i => i.Level == level);
            }
            catch (InvalidOperationException)
            {
                throw new ArgumentOutOfRangeException("level", $"The training intensity {level} could not be found");
            }
        }

        void OnValidate()
        {
        }
    }
}
