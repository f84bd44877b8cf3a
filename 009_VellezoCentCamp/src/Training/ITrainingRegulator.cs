using System;

namespace Vellezo.Cent.Camp.Training {
    /// <summary>
    /// Shows a training intensity and asks for it to be raised or lowered.
    /// </summary>
    public interface ITrainingRegulator {

        event EventHandler Increasing;

        event EventHandler Decreasing;

        void DisplayValue( int value );

        void SetAllowIncrease( bool allow );

        void SetAllowDecrease( bool allow );
    }
}
