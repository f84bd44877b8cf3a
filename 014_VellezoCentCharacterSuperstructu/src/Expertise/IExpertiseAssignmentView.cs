using System;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    /// <summary>
    /// View where expertise points are spent on the shared abilities.
    /// </summary>
    public interface IExpertiseAssignmentView
    {
        /// <summary>
        /// Asking to close and the close itself are separate, so a confirmation can sit between.
        /// </summary>
        event EventHandler CloseRequested;
        event EventHandler Closed;

        IExpertiseAbilityAdjustement AdjusterSword { get; }
        IExpertiseAbilityAdjustement AdjusterShield { get; }
        IExpertiseAbilityAdjustement AdjusterJavelin { get; }
        IExpertiseAbilityAdjustement AdjusterDiscipline { get; }
        IExpertiseAbilityAdjustement AdjusterBravery { get; }

        void DisplayRemainingPoints(int points);
        void DisplayLastPointsEarned(int points);
        void DisplayCost(int cost);
        void AskConfirmClose();
        void ConfirmClose();
    }
}
