/*
 * Result of sorting the active stability modifiers into those that count and those cancelled by a
 * comfort denier. Only the effective list is summed.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class StabilityModifierSituation
    {
        List<StabilityModifierValue> effectiveModifiers;
        List<StabilityModifierValue> deniedModifiers;

        public StabilityModifierSituation()
        {
            effectiveModifiers = new List<StabilityModifierValue>();
            deniedModifiers = new List<StabilityModifierValue>();
        }

        /// <summary>
        /// This is 0 when no effective modifiers exist; denied modifiers never contribute.
        /// </summary>
        public int TotalEffectiveModifier => effectiveModifiers.Sum(m => m.Value);

        public void AddToEffective(StabilityModifierValue modifier)
        {
            effectiveModifiers.Add(modifier);
        }

        public void AddToDenied(StabilityModifierValue modifier)
        {
            deniedModifiers.Add(modifier);
        }
    }
}
