/*
 * Attribute carrying a minimum and a maximum float, stored exactly as passed and readable through
 * Min and Max.
 */
namespace Vellezo.Cent.Common.SystemAttributes
{
    using System;

    public class MinMaxFloatRangeAttribute : Attribute
    {
        public MinMaxFloatRangeAttribute(float min, float max)
        {
            this.Min = min;
            this.Max = max;
        }

        public float Min { get; private set; }

        public float Max { get; private set; }
    }
}
