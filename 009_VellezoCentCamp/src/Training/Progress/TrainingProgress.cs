/*
 * Designer-created table, made from the asset menu, that maps each intensity level to the xp it
 * grants.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Progress
{
    [CreateAssetMenu(fileName = "Training Progress", menuName = "Cent/Training/Progress By Intensity")]
    public class TrainingProgress : ScriptableObject, ITrainingProgress
    {
        [SerializeField]
        IntensityProgress[] progressByIntensity;

        public int GetProgress(int intensity)
        {
            // Linear scan; if two entries share a level, the first one listed is used.
            var byIntensity = progressByIntensity
                .Where(pbi => pbi.Intensity == intensity)
                .FirstOrDefault();
            // A level missing from the table throws an exception naming this asset instead of
            // returning zero.
            if (byIntensity == null)
            {
                throw new ArgumentOutOfRangeException("intensity", $"The requested intensity value {intensity} was not found in {name}");
            }
            return byIntensity.Xp;
        }

        void OnValidate()
        {
        }
    }
}
