/*
 * Result data for a failed intimidation. It carries the base attack result plus an optional
 * impetus loss for the attacker.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class IntimidateFailed : AttackBasicResult
    {
        /// <summary>
        /// Default = 0
        /// </summary>
        private readonly int impetusLoss;

        public IntimidateFailed(ActorsEssential intimidateActors,
            RollResult attackRoll, int impetusLoss,
            int fatigueCost) : base(intimidateActors.Attacker, intimidateActors.Defender, attackRoll, fatigueCost)
        {
            this.impetusLoss = impetusLoss;
        }

        public int ImpetusLoss => this.impetusLoss;

        /// <summary>
        /// A value of zero or less reads as no loss, which makes the failed-intimidate applier skip
        /// the impetus change.
        /// </summary>
        public bool HasImpetusLoss => this.ImpetusLoss > 0;
    }
}
