/*
 * Asset holding a list of floats. It snaps an input to the closest stored number.
 */
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    [CreateAssetMenu(menuName = "Vellezo/Math/Float Nearest Finder")]
    public class FloatNearestFinder : ScriptableObject
    {
        public float Min { get { return numbers.Min(); } }
        public float Max { get { return numbers.Max(); } }


        public float GetNearest(float value)
        {
            // Sorts by absolute distance, and OrderBy is stable, so on a tie the earlier array
            // element wins: 5 with numbers 4 and 6 gives 4.
            return numbers
                   .OrderBy(x => Mathf.Abs(value - x))
                   .First();
        }


        private void OnValidate()
        {
            return;
        }


        [SerializeField] private float[] numbers;
    }
}
