/*
 * Records how an armor bypass attempt ended: the parameters, the roll when one was made, and the
 * armor piece hit when the bypass failed. IsBypassed reads the outcome type first and consults the
 * roll only for the Roll case.
 */
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Items.Armors;

namespace Vellezo.Cent.Combat.Armor
{
    // Constructor requires bypassRoll to correspond to an outcome of type 'Roll'
    public class ArmorBypassResult
    {
        private readonly ArmorBypassParameterSet bypassParameters;

        private readonly RollResult bypassRoll;

        private IArmor armorHit;


        /// <summary>
        /// Used for Sure or Impossible outcomes, where no roll is stored.
        /// </summary>
        public ArmorBypassResult(ArmorBypassParameterSet bypassParameters)
        {
            this.bypassParameters = bypassParameters;
        }


        public ArmorBypassResult(ArmorBypassParameterSet bypassParameters, RollResult bypassRoll)
        {
            this.bypassParameters = bypassParameters;
            this.bypassRoll = bypassRoll;
        }


        public bool IsBypassed =>
            bypassParameters.OutcomeType switch // outcome Roll should always have a roll result
            {
                PotentialOutcomes.Sure => true,
                PotentialOutcomes.Impossible => false,
                _ => bypassRoll.IsSuccessful,
            };


        public PotentialOutcomes OutcomeType => bypassParameters.OutcomeType;

        
        /// <summary>
        /// This is null for parameter sets built from an outcome alone, since those carry no
        /// modifiers.
        /// </summary>
        public ArmorBypassModifierSet BypassParameters => bypassParameters.BypassModifiers;


        public RollResult BypassRoll => bypassRoll;


        /// <summary>
        /// ArmorBypassChecker sets this after construction, and only when the bypass failed.
        /// </summary>
        public IArmor ArmorHit
        {
            get => armorHit;
            set => armorHit = value;
        }
    }
}
