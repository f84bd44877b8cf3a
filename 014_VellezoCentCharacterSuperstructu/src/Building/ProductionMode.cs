namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    /// <summary>
    /// Read-only flags for the player's choices this turn. default(ProductionMode) has both flags
    /// off.
    /// </summary>
    public struct ProductionMode
    {
        private readonly bool isQualityActive;
        private readonly bool isPushActive;

        // The compiler will issue a warning anyway, but in the case of a change in the default constructor we will need
        // to review the places where this structure is created (in the code) in order to improve readability in the
        // code. There's zero code that is dependent on the default constructor.
        public ProductionMode(bool isQualityActive, bool isPushActive)
        {
            this.isQualityActive = isQualityActive;
            this.isPushActive = isPushActive;
        }

        public bool IsQualityActive { get => isQualityActive; }
        public bool IsPushActive { get => isPushActive; }
    }
}
