using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Common.General;
using UnityEngine;
using static System.Math;

namespace Vellezo.Cent.Common.Utils
{
    public static class MathHelper
    {
        private const int INTERMEDIATE_ROUNDING_PLACES = 4;
        
        /// <summary>
        /// The equation used is: the sum of each value * its weight
        /// </summary>
        /// <param name="values">Weighted values to operate</param>
        public static int WeightedSum(IEnumerable<WeightedValue> values)
        {
            return values.Sum(v => v.Value * v.Weight);
        }

        /// <summary>
        /// The equation used is: the sum of each value * its weight, divided by the sum of each weight 
        /// </summary>
        /// <param name="values">Weighted values to operate</param>
        public static int WeightedAverageInt(IEnumerable<WeightedValue> values)
        {
            int sum = WeightedSum(values);
            int weightSum = values.Sum(v => v.Weight);
            if(weightSum == 0)
            {
                return 0;
            }
            // Integer division truncates toward zero. For example, values 3 and 4 with weights 1
            // and 2 give 11 / 3 = 3.
            return sum / weightSum;
        }

        /// <summary>
        /// The equation used is: the sum of each value * its weight, minus the median * the sum of the weights
        /// divided by the sum of the weights
        /// </summary>
        /// <param name="values">Weighted values to operate</param>
        public static int WeightedMedianDeviation(IEnumerable<WeightedValue> values, int median)
        {
            int sum = WeightedSum(values);
            int weightSum = values.Sum(v => v.Weight);
            if(weightSum == 0)
            {
                return 0;
            }
            // For example, values 3 and 4 with weights 1 and 2 and median 3 give (11 - 9) / 3 = 0,
            // truncated.
            return (sum - median * weightSum) / weightSum;
        }

        /// <summary>
        /// Rounding to 4 places first absorbs float error, so 2.99999 floors to 3 rather than 2.
        /// </summary>
        public static int AccurateFloor(this float value)
        {
            return (int)Floor(Round(value, INTERMEDIATE_ROUNDING_PLACES));
        }

        public static int AccurateCeil(float value)
        {
            return (int)Ceiling(Round(value, INTERMEDIATE_ROUNDING_PLACES));
        }

        public static int MultiplyAndAccurateFloor(int factor1, float factor2)
        {
            float product = factor1 * factor2;
            // When the product is within float tolerance of the next integer, that integer is
            // used. For example, 3 * 0.3333333f becomes 1, not 0.
            float ceiled = Mathf.Ceil(product);
            if (!Mathf.Approximately(product, ceiled))
            {
                return AccurateFloor(product);
            }

            return AccurateFloor(ceiled);
        }

        public static float PercentageToUnitInterval(int value) => value / 100.0f;

        /// <summary>
        /// Floors, so 0.129 becomes 12 rather than 13.
        /// </summary>
        public static int UnitIntervalToPercentage(float value) => Mathf.FloorToInt(value * 100);
        public static int UnitIntervalToPercentage(double value) => UnitIntervalToPercentage((float)value);
    }
}
