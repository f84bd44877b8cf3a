namespace Vellezo.Cent.Combat.Formation.Lull
{
    /// <summary>
    /// Steps the player may pick during a lull.
    /// </summary>
    public enum LullSelectableStep
    {
        Recompact, //A selectable
        Encourage, //B selectable
        /// <summary>
        /// Opens a choice of individuals instead of acting at once.
        /// </summary>
        IndividualEncourage, //Expand to select the individuals, below their character model buttons
    }
}
