/*
 * Asset holding a base quality level; BaseDifference gives a level's signed distance from it, so 7
 * against 5 gives 2.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.Quality
{
    public class QualityBenchmark : ScriptableObject, IQualityBenchmark
    {
        [SerializeField] private int baseQuality;

        public int BaseQuality => baseQuality;

        public int BaseDifference(int qualityLevel)
        {
            return qualityLevel - baseQuality;
        }
    }
}
