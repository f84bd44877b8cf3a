/*
 * Reports one recompact roll: the primary upper bound, the lower bound and the rolled quantity,
 * plus an optional secondary part attached after construction. Until AddSecondary runs, the
 * secondary part is a zeroed struct and HasSecondary is false, so UpperLimitTotal equals
 * UpperLimitPrimary.
 */
namespace Vellezo.Cent.Combat.Formation.Lull
{
    public class RecompactResult
    {
        private readonly int upperLimitPrimary;
        private readonly int lowerLimit;
        private readonly int recoveredQuantity;

        private RecompactSecondaryPart secondaryComponents;
        private bool hasSecondary;

        public RecompactResult(int upperLimitPrimary, int lowerLimit, int recoveredQuantity)
        {
            this.upperLimitPrimary = upperLimitPrimary;
            this.lowerLimit = lowerLimit;
            this.recoveredQuantity = recoveredQuantity;
            secondaryComponents = new RecompactSecondaryPart(0, 0);
            hasSecondary = false;
        }

        public int UpperLimitPrimary => upperLimitPrimary;
        /// <summary>
        /// For example, a primary limit of 20 with a secondary addition of 5 gives 25. With no
        /// secondary attached, the result is 20 + 0.
        /// </summary>
        public int UpperLimitTotal => upperLimitPrimary + secondaryComponents.SecondaryLimitAddition;
        public int LowerLimit => lowerLimit;
        public int RecoveredQuantity => recoveredQuantity;
        public RecompactSecondaryPart SecondaryComponents => secondaryComponents;
        public bool HasSecondary => hasSecondary;

        /// <summary>
        /// Each call overwrites the previous secondary part; only the last one attached is kept and
        /// reported.
        /// </summary>
        public void AddSecondary(RecompactSecondaryPart secondaryComponents)
        {
            this.secondaryComponents = secondaryComponents;
            hasSecondary = true;
        }
    }

    /// <summary>
    /// This is a value type, so holders keep their own copy and the readonly fields cannot change
    /// after construction.
    /// </summary>
    public struct RecompactSecondaryPart
    {
        private readonly int secondaryLimitAddition;
        private readonly int secondaryBoost;
        public RecompactSecondaryPart(int secondaryLimitAddition, int secondaryBoost)
        {
            this.secondaryLimitAddition = secondaryLimitAddition;
            this.secondaryBoost = secondaryBoost;
        }

        public int SecondaryLimitAddition => secondaryLimitAddition;
        public int SecondaryBoost => secondaryBoost;
    }
}
