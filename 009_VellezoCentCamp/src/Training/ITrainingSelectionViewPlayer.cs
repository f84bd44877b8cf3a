/*
 * Adds what only the player's own tab shows to the shared training tab: administration and
 * nurturing regulators, flag regulators for education and hardship, education states, a rank
 * privilege, troop drill efficiency and a player overview display that it opens and returns.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Privileges;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;

namespace Vellezo.Cent.Camp.Training {
    /// <summary>
    /// The player's training tab: chores, education, hardship, rank privileges and troop drill
    /// efficiency.
    /// </summary>
    public interface ITrainingSelectionViewPlayer : ITrainingSelectionView {

        ITrainingRegulator RegulatorAdministration { get; }

        ITrainingRegulator RegulatorNurturing { get; }

        IFlagTrainingRegulator RegulatorEducation { get; }

        IFlagTrainingRegulator RegulatorHardship { get; }

        /// <summary>
        /// Takes whether education is active along with the state, since EducationTraining works
        /// out reduced and unusable apart from whether it is switched on.
        /// </summary>
        void SetEducationReduced( bool isEducationActive, bool isReduced );

        void SetEducationUnusable( bool isEducationActive, bool isUnusable );

        void DisplayRankPrivilege( string rankName, RankPrivilege privilege );

        void HideTroopDrillEfficiency();

        /// <summary>
        /// Troop drill efficiency is shown or hidden by two calls rather than by a flag.
        /// </summary>
        void ShowTroopDrillEfficiency( float efficiency );

        IPlayerOverviewDisplay OpenPlayerOverviewDisplay();
    }
}
