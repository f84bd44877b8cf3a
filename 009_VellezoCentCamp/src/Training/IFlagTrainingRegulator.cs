/*
 * Sets training activity through SetActivity and raises TrainingActivated with a bool.
 */
using System;

namespace Vellezo.Cent.Camp.Training {
    public interface IFlagTrainingRegulator {

        event EventHandler<bool> TrainingActivated;

        void SetActivity( bool active );
    }
}
