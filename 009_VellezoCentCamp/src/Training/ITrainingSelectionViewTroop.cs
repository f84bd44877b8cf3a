/*
 * Adds the troop's drill and other-duties regulators, an artillery flag regulator, and entry
 * points to specialization selection and the century overview, each opened by a call that returns
 * its view.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;

namespace Vellezo.Cent.Camp.Training {
    /// <summary>
    /// The troop's training tab: drill, other duties, artillery, nurturing and specializations.
    /// </summary>
    public interface ITrainingSelectionViewTroop : ITrainingSelectionView {

        event EventHandler SpecializationSelectionRequested;

        ITrainingRegulator RegulatorDrill { get; }

        ITrainingRegulator RegulatorOtherDuties { get; }

        IFlagTrainingRegulator RegulatorArtillery { get; }

        ISpecializationSelectionView OpenSpecializationSelection();

        void DisplayAnyIgnoredSpecialization( bool isAnyIgnored );

        ICenturyOverviewDisplay OpenCenturyOverviewDisplay();

        /// <summary>
        /// Nurturing is shown as an integer score together with a float efficiency.
        /// </summary>
        void DisplayNurturingData( int score, float nurturingEfficiency );
    }
}
