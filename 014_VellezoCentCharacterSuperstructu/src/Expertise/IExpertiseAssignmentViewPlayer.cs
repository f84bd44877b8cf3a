namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    /// <summary>
    /// Adds the player-only attributes and the extra points.
    /// </summary>
    public interface IExpertiseAssignmentViewPlayer : IExpertiseAssignmentView
    {
        IExpertiseAbilityAdjustement AdjusterCharisma { get; }
        IExpertiseAbilityAdjustement AdjusterAwareness { get; }
        IExpertiseAbilityAdjustement AdjusterIntellect { get; }

        void PublishExtraPoints(int extraPoints);
        void HideExtraPoints();
    }
}
