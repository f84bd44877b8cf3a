using System.Globalization;
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Common.Utils
{
    public static class ReadableValue
    {
        /// <summary>
        /// No decimal rounding applied
        /// </summary>
        /// <param name="prependPlus">Prepend a plus to the value when the value is positive</param>
        public static string NumberToString(this int value, bool prependPlus = false)
        {
            // Zero and negatives never get a plus; negatives keep their own minus sign.
            return ProcessSign(value.ToString(), value > 0, prependPlus);
        }

        /// <summary>
        /// 1 Decimal is shown for the number. e.g. 6.3
        /// </summary>
        /// <param name="prependPlus">Prepend a plus to the value when the value is positive</param>
        public static string NumberToString(this float value, bool prependPlus = false)
        {
            return ProcessSign(ReadableGenericVal(value), value > 0, prependPlus);
        }

        /// <summary>
        /// 0 Decimals. e.g. 625f
        /// </summary>
        public static string ReadableUnitTo100(float value)
        {
            // Invariant culture with no decimals. For example, 6.25 becomes "625".
            return (value * 100).ToString("F0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a 1 base percentage value to a string with the % suffix. e.g. 6.25f -> 625%
        /// </summary>
        /// <param name="prependPlus">Prepend a plus to the numeric value when the value is positive</param>
        public static string ReadablePercentage(float value, bool prependPlus = false)
        {
            // Uses the current culture, and the "%" format multiplies by 100 and rounds. For
            // example, 0.125 becomes "13%".
            string readableVal = string.Format("{0:0%}", value);
            if (prependPlus && value > 0)
            {
                return "+" + readableVal;
            }
            else
            {
                return readableVal;
            }
        }

        /// <summary>
        /// 1 Decimal. e.g. 6.3
        /// </summary>
        public static string ReadableGenericVal(float value)
        {
            return value.ToString("F1", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 0 Decimals. e.g. 13625f
        /// </summary>
        public static string ReadableGenericValInteger(float value)
        {
            return value.ToString("F0", CultureInfo.InvariantCulture);
        }

        public static string ReadableConditionalDecimal(float value)
        {
            // Shows at most one decimal and drops a trailing zero. For example, 2.0 becomes "2"
            // and 2.25 becomes "2.3".
            return value.ToString("0.#", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns an divisive representation of an integer (value). E.g. 2 -> /2
        /// The value 1 is a special case and an empty string is returned
        /// </summary>
        public static string ReadableFraction(int value)
        {
            if (value == 1)
            {
                // A divisor of 1 is not shown at all, so callers can append the result
                // unconditionally.
                return string.Empty;
            }
            return string.Format("/{0}", value);
        }

        /// <summary>
        /// Returns a multiplied representation of an integer. E.g. 2 -> x2
        /// </summary>
        public static string ReadableMultiplier(int value)
        {
            return string.Format("x{0}", value);
        }


        /// <summary>
        /// Converts the current Min/Max values into a legible interval of the form MIN-MAX
        /// </summary>
        public static string DamageInterval(int min, int max)
        {
            return ValuesInterval(min.ToString(), max.ToString());
        }

        public static string DamageInterval(MinMaxInt interval)
        {
            return DamageInterval(interval.Min, interval.Max);
        }

        /// <summary>
        /// Concatenates an interval defined by the min and max with a hyphen (-).
        /// </summary>
        public static string ValuesInterval(string min, string max)
        {
            // A negative bound yields a double hyphen. For example, -2 and 3 become "-2-3".
            return string.Join("-", min, max);
        }

        public static string ValuesInterval(int min, int max)
        {
            return string.Join("-", NumberToString(min), NumberToString(max));
        }

        public static string ValuesInterval(MinMaxInt interval)
        {
            return ValuesInterval(interval.Min, interval.Max);
        }

        /// <summary>
        /// Adds "+" only when a plus is requested and the value is strictly positive.
        /// </summary>
        private static string ProcessSign(string value, bool isPositive, bool prependPlus)
        {
            if (!prependPlus || !isPositive)
            {
                return value;
            }

            return "+" + value;
        }
    }
}
