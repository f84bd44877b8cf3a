/*
 * Result data for a successful strike. It adds the targeted body part, the wound result and the
 * stance damage to the base attack result. StrikeSuccessfulWound derives from it to add graze,
 * armor and fatigue details.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Combat.Actions.Wounding;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    /// <summary>
    /// Simple strike successful data.
    /// Just hit, but was resisted or resilienced.
    /// </summary>
    public class StrikeSuccessful : AttackBasicResult
    {
        /// <summary>
        /// The body part is copied from the StrikeActorsEssential, and the wound and stance values
        /// are stored as given, with no validation.
        /// </summary>
        private readonly IBodyPart bpTarget;
        private readonly WoundResult woundData;
        private readonly int stanceDamage;

        public StrikeSuccessful(StrikeActorsEssential actors,
            RollResult rollData, WoundResult woundData,
            int fatigueCost,
            int stanceDamage) : base(actors.Attacker, actors.Defender, rollData, fatigueCost)
        {
            this.bpTarget = actors.BpTarget;
            this.woundData = woundData;
            this.stanceDamage = stanceDamage;
        }

        public IBodyPart BpTarget => this.bpTarget;

        public WoundResult WoundData => this.woundData;

        public int StanceDamage => this.stanceDamage;
    }
}
