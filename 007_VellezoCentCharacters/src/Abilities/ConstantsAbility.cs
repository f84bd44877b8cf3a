namespace Vellezo.Cent.Characters.Abilities
{
    /// <summary>
    /// Ability values outside 1 to 99 break calculations, so setters and generators should clamp to
    /// this range.
    /// </summary>
    public static class ConstantsAbility
    {
        /// <summary>
        /// Lowest value of an attribute/skill that isn't based on a template.
        /// Values lower than this shouldn't be allowed.
        /// Because it causes trouble in calculations.
        /// </summary>
        public const int MIN_ABILITY = 1;

        /// <summary>
        /// Median value of an attribute/skill that isn't based on a template.
        /// </summary>
        public const int MEDIAN_ABILITY = 50;
        
        /// <summary>
        /// Highest value of an attribute/skill that isn't based on a template.
        /// Values higher than this shouldn't be allowed.
        /// Because it causes trouble in calculations.
        /// </summary>
        public const int MAX_ABILITY = 99;
    }
}
