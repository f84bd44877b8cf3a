/*
 * Result data for a successful intimidation. It carries the penalty and duration that the applier
 * passes unchanged to the target's intimidated status.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class IntimidateSuccessful : AttackBasicResult
    {
        /// <summary>
        /// 10/20/30 (NORMAL - PATTERN - MASTER)
        /// </summary>
        private readonly int penalty;
        /// <summary>
        /// 1 - 3 - special for MASTER with IP
        /// </summary>
        private readonly int duration;

        /// <summary>
        /// The values are stored as given. No range check happens here.
        /// </summary>
        public IntimidateSuccessful(ActorsEssential intimidateActors,
            RollResult attackRoll,
            int penalty, int duration, int fatigueCost) : base(intimidateActors.Attacker, intimidateActors.Defender, attackRoll, fatigueCost)
        {
            this.penalty = penalty;
            this.duration = duration;
        }

        public int Penalty => this.penalty;

        public int Duration => this.duration;
    }
}
