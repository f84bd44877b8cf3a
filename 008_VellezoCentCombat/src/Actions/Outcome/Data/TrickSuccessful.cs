/*
 * Result data for a successful trick. It holds the stance the attacker recovers and the target's
 * stance damage, split into a base and a supplement.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class TrickSuccessful : AttackBasicResult
    {
        private readonly int stanceRecovered;
        private readonly int stanceDamageBase;
        private readonly int stanceDamageSupplement;

        public TrickSuccessful(ActorsEssential actors,
            RollResult rollData, 
            int stanceRecovered, int stanceDamageBase, int stanceDamageSupplement,
            int fatigueCost) : base(actors.Attacker, actors.Defender, rollData, fatigueCost)
        {
            this.stanceRecovered = stanceRecovered;
            this.stanceDamageBase = stanceDamageBase;
            this.stanceDamageSupplement = stanceDamageSupplement;
        }

        public int StanceRecovered => this.stanceRecovered;

        public int StanceDamageBase => this.stanceDamageBase;

        public int StanceDamageSupplement => this.stanceDamageSupplement;

        /// <summary>
        /// The total is an unclamped sum. For example, base 4 and supplement 2 give 6, and a
        /// negative supplement lowers the total.
        /// </summary>
        public int StanceDamageTotal => this.stanceDamageBase + this.stanceDamageSupplement;
    }
}
