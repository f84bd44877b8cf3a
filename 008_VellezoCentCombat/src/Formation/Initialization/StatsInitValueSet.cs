namespace Vellezo.Cent.Combat.Formation.Initialization
{
    /// <summary>
    /// Initial battle stats expected upon entering combat.
    /// </summary>
    public class StatsInitValueSet
    {
        private int currentCohesion;

        /// <summary>
        /// Initializes a new instance of the <see cref="StatsInitValueSet"/> class.
        /// </summary>
        /// <param name="currentCohesion">Current cohesion.</param>
        public StatsInitValueSet(int currentCohesion)
        {
            // Stored as given; no range check, so negative or out-of-range cohesion passes through
            // unchanged.
            this.currentCohesion = currentCohesion;
        }

        /// <summary>
        /// Gets current cohesion.
        /// </summary>
        public int CurrentCohesion => this.currentCohesion;
    }
}
