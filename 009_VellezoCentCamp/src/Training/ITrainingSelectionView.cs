/*
 * Shared contract of one trainee's training tab: seven intensity regulators for the skills and
 * physical attributes, calls that push the trainee's name and stress, slot counts, efficiency and
 * stress consequence, and warnings that only Sword and Shield have.
 */
using System;
using Vellezo.Cent.Camp.Training.Stress;

namespace Vellezo.Cent.Camp.Training {
    /// <summary>
    /// Training tab of one trainee: the shared skill regulators, the slots and the stress display.
    /// </summary>
    public interface ITrainingSelectionView {

        event EventHandler EntityDetailsRequested;

        ITrainingRegulator RegulatorSword { get; }

        ITrainingRegulator RegulatorShield { get; }

        ITrainingRegulator RegulatorJavelin { get; }

        ITrainingRegulator RegulatorStrength { get; }

        ITrainingRegulator RegulatorConstitution { get; }

        ITrainingRegulator RegulatorQuickness { get; }

        ITrainingRegulator RegulatorCoordination { get; }

        void InitTraineeData( string traineeName, int stress );

        /// <summary>
        /// The three slot counts are passed separately, mandatory, optional and extra, rather than
        /// as one object.
        /// </summary>
        void SetAvailableSlots( int mandatory, int optional, int extra );

        void DisplayTrainingEfficiency( float efficiency );

        void DisplayStressConsequence( StressConsequence consequence );

        /// <summary>
        /// Only Sword and Shield have a high warning; none of the other regulators here has one.
        /// </summary>
        void SetHighWarningSword( bool isHigh );

        void SetHighWarningShield( bool isHigh );
    }
}
