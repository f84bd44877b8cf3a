using System;

namespace Vellezo.Cent.Common.General
{
    /// <summary>
    /// Gives an ability to display a changeable value for reader to adjust and report back on changes.
    /// </summary>
    public interface IValueAdjustement
    {
        /// <summary>
        /// These events carry no amount. The shown value changes only through DisplayValue.
        /// </summary>
        event EventHandler Increasing;
        event EventHandler Decreasing;

        void DisplayValue(int value);
        /// <summary>
        /// For cases when value is at maximum and should not be able to increase.
        /// </summary>
        void SetAllowIncrease(bool allow);
        /// <summary>
        /// For casses when value is at minimum and should not be able to decrease.
        /// </summary>
        void SetAllowDecrease(bool allow);
    }
}
