namespace Vellezo.Cent.Combat.Formation.Initialization
{
    using Vellezo.Cent.Combat.Formation.Engagement.Individual;

    /// <summary>
    /// Loads counters representing the probability for individual threads in the engagement.
    /// </summary>
    public class ThreatCountersMakerLoad : IThreatCountersMaker
    {
        private int playerThreatCount;

        private int enemyThreatCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreatCountersMakerLoad"/> class.
        /// </summary>
        /// <param name="playerThreatCount">Loaded player count.</param>
        /// <param name="enemyThreatCount">Loaded enemy count.</param>
        public ThreatCountersMakerLoad(int playerThreatCount, int enemyThreatCount)
        {
            // Saved counts are kept until MakeCounters, so each call yields new counters from the
            // same starting values.
            this.playerThreatCount = playerThreatCount;
            this.enemyThreatCount = enemyThreatCount;
        }

        /// <summary>
        /// Makes new probability counters based on loaded data.
        /// </summary>
        /// <returns>Probability counters for both player and enemy.</returns>
        public (ThreatCounter, ThreatCounter) MakeCounters()
        {
            // Each call builds fresh counter objects, so counters returned by an earlier call are
            // not affected by later ones.
            ThreatCounter playerThreatCounter = new (this.playerThreatCount);
            ThreatCounter enemyThreatCounter = new (this.enemyThreatCount);
            // Same player-then-enemy order as the fresh maker, so both makers can stand behind
            // IThreatCountersMaker.
            return (playerThreatCounter, enemyThreatCounter);
        }
    }
}
