using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Combat.Actions.Wounding;
using Vellezo.Cent.Combat.Armor;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    /// <summary>
    /// Complete.
    /// Hurt.
    /// </summary>
    public class StrikeSuccessfulWound : StrikeSuccessful
    {
        /// <summary>
        /// Full strike result when the blow wounds.
        /// </summary>
        private readonly GrazeResult grazeData;

        /// <summary>
        /// Can be null if did not happen or it was negated by ignore,
        /// and also if the attack did not wound.
        /// </summary>
        private readonly ArmorBypassResult armorBypassData;

        /// <summary>
        /// Can be null if did not happen or it was negated by ignore, bypass or penetrated, 
        /// and also if the attack did not wound.
        /// </summary>
        private readonly ArmorReducedDamage damageData;

        /// <summary>
        /// Can be negative.
        /// </summary>
        private readonly int fatigueDamageBodyPart;

        /// <summary>
        /// The armour arguments may be null per the field notes, so readers must check them before
        /// use.
        /// </summary>
        public StrikeSuccessfulWound(StrikeActorsEssential actors,
            RollResult rollData, WoundResult woundData,
            int fatigueCost,
            int stanceDamage,
            GrazeResult grazeData, ArmorBypassResult armorBypassData, ArmorReducedDamage damageData,
            int fatigueDamageBodyPart) : base(actors, rollData, woundData, fatigueCost, stanceDamage)
        {
            this.grazeData = grazeData;
            this.armorBypassData = armorBypassData;
            this.damageData = damageData;
            this.fatigueDamageBodyPart = fatigueDamageBodyPart;
        }

        public GrazeResult GrazeData => this.grazeData;

        public ArmorBypassResult ArmorBypassData => this.armorBypassData;

        public ArmorReducedDamage DamageData => this.damageData;

        /// <summary>
        /// May be negative, so consumers must not assume it only adds fatigue.
        /// </summary>
        public int FatigueDamageBodyPart => this.fatigueDamageBodyPart;
    }
}
