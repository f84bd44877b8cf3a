/*
 * Designer-edited asset with the two divisors that ActivitiesReckoningModel uses to turn an
 * activity score into an opinion change. One divisor is for positive scores, the other for zero or
 * negative ones.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Reckoning
{
    public class ActivitiesReckoningConfiguration : ScriptableObject, IActivitiesReckoningConfiguration
    {
        [SerializeField]
        [Tooltip("During the Reckoning, the score in the Activity (if positive) is divided by this number to obtain the Opinion change")]
        int scoreDivisorPositive;

        [SerializeField]
        [Tooltip("During the Reckoning, the score in the Activity (if negative) is divided by this number to obtain the Opinion change")]
        int scoreDivisorNegative;

        public int ScoreDivisorPositive => scoreDivisorPositive;

        public int ScoreDivisorNegative => scoreDivisorNegative;

        void OnValidate()
        {
        }
    }
}
