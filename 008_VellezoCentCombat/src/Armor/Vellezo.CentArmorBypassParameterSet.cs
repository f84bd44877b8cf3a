/*
 * Describes what an armor bypass attempt needs: either a fixed outcome or, for a roll, the bypass
 * modifiers plus any other modifiers.
 */
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Armor
{
    public class ArmorBypassParameterSet
    {
        private readonly PotentialOutcomes outcomeType;

        // Outcome when rolling dice is necessary
        private readonly ArmorBypassModifierSet bypassModifiers;

        private readonly ModifierList otherModifiers;


        /// <summary>
        /// Both modifier fields stay null here, so TotalModifiers is null.
        /// </summary>
        public ArmorBypassParameterSet(PotentialOutcomes outcomeType)
        {
            this.outcomeType = outcomeType;
        }


        /// <summary>
        /// This constructor always produces a Roll outcome.
        /// </summary>
        public ArmorBypassParameterSet(ArmorBypassModifierSet bypassModifiers, ModifierList otherModifiers)
        {
            outcomeType = PotentialOutcomes.Roll;
            this.bypassModifiers = bypassModifiers;
            this.otherModifiers = otherModifiers;
        }


        public PotentialOutcomes OutcomeType => outcomeType;


        public ArmorBypassModifierSet BypassModifiers => bypassModifiers;


        public ModifierList OtherModifiers => otherModifiers;


        /// <summary>
        /// Uses lifted int addition, so the result is null if either part is null. For example, a
        /// bypass total of -3 plus an other-modifier total of 2 gives -1.
        /// </summary>
        public int? TotalModifiers => bypassModifiers?.TotalModifier + otherModifiers?.GetTotal();
    }
}
