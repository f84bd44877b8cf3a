using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations;
using Vellezo.Cent.Combat.Performance;
using System;

namespace Vellezo.Cent.Combat
{
    /// <summary>
    /// Event arguments used when announcing combat has ended.
    /// </summary>
    public class CombatEndEventArgs : EventArgs
    {
        /// <summary>
        /// Create a new instance of CombatEndEventArgs holding the end state of the Combat instance.
        /// </summary>
        /// <param name="hasLoot">Whether the battle has loot or not</param>
        /// <param name="rounds">Number of rounds executed in the combat.</param>
        public CombatEndEventArgs(CombatPerformance combatPerformance,
                                  CombatKoTracker koTracker,
                                  CommitmentExpectationsConsequence expectationsConsequence,
                                  bool hasLoot,
                                  int rounds)
        {
            // Holds references, not snapshots, so receivers see these objects as they are when
            // read.
            CombatPerformance = combatPerformance;
            KoTracker = koTracker;
            ExpectationsConsequence = expectationsConsequence;
            HasLoot = hasLoot;
            // Rounds is the counter value at close, which includes a round that was announced but
            // not played.
            Rounds = rounds;
        }

        /// <summary>
        /// Gets whether the battle has loot or not
        /// </summary>
        public bool HasLoot { get; private set; }

        /// <summary>
        /// Gets the number of rounds for this combat.
        /// </summary>
        public int Rounds { get; private set; }

        /// <summary>
        /// The Performance during combat.
        /// </summary>
        public CombatPerformance CombatPerformance { get; private set; }

        /// <summary>
        /// The Knock Out statistics during combat.
        /// </summary>
        public CombatKoTracker KoTracker { get; private set; }

        /// <summary>
        /// Consequences of the Commitment Expectations.
        /// </summary>
        public CommitmentExpectationsConsequence ExpectationsConsequence { get; private set; }
    }
}
