namespace Vellezo.Cent.Combat.Formation.Initialization
{
    using Vellezo.Cent.Combat.Formation.Engagement.Individual;

    /// <summary>
    /// Maker for counters representing the probability for individual threads in the engagement.
    /// </summary>
    public class ThreatCountersMaker : IThreatCountersMaker
    {
        /// <summary>
        /// Make new probability counters.
        /// </summary>
        /// <returns>Probability counters for both player and enemy.</returns>
        public (ThreatCounter, ThreatCounter) MakeCounters()
        {
            // Both counters start from their parameterless constructor, as for a fresh battle,
            // unlike the loaded maker which seeds them from saved counts.
            ThreatCounter playerThreatCounter = new ();
            ThreatCounter enemyThreatCounter = new ();
            // Tuple order is player first, enemy second; callers unpack by position, so swapping
            // them silently swaps the sides.
            return (playerThreatCounter, enemyThreatCounter);
        }
    }
}
