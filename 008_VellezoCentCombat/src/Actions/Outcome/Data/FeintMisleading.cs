using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    /// <summary>
    /// Outcome of a feint that misled the defender: carries the stance damage dealt and the
    /// resistance roll that decides whether the hit counts as successful.
    /// </summary>
    public class FeintMisleading : AttackBasicResult
    {
        /// <summary>
        /// Total final. Amount og impetus that the opponent will lose by focal/ drama loss, health loss, etc.
        /// </summary>
        private readonly int stanceDamage;
        /// <summary>
        /// Total resistance of the opponent.
        /// </summary>
        private readonly int damageReduction;
        private readonly RollResult overcomeResRoll;

        public FeintMisleading(ActorsEssential feintActors,
            RollResult attackRoll, RollResult overcomeResRoll,
            int damageReduction, int stanceDamage,
            int fatigueCost) : base(feintActors.Attacker, feintActors.Defender, attackRoll, fatigueCost)
        {
            this.stanceDamage = stanceDamage;
            this.damageReduction = damageReduction;
            this.overcomeResRoll = overcomeResRoll;
        }

        public int StanceDamage => this.stanceDamage;

        /// <summary>
        /// Exposed as float although stored as an int.
        /// </summary>
        public float DamageReduction => this.damageReduction;

        public RollResult OvercomeResRoll => this.overcomeResRoll;

        /// <summary>
        /// Any nonzero reduction counts, so a negative value also reports as reduced.
        /// </summary>
        public bool IsDamageReducedByStance => this.damageReduction != 0;

        /// <summary>
        /// A failed overcome roll means the defender resisted; the applier then skips the
        /// successful-hit registration.
        /// </summary>
        public bool IsResisted => !this.OvercomeResRoll.IsSuccessful;
    }
}
