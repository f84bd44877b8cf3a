/*
 * Converts Health damage dealt to a body part into Fatigue damage, as a percentage of the
 * defender's maximum Health scaled by the part's multiplier. Parts without fatigue damage give 0.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Actions.Utilities
{
    public static class BodyPartAccessoryDamage
    {
        public static int FatigueBodyPartDamage(IBodyPart bp, int healthDamage, int defenderMaxHealth)
        {
            if (bp.HasFatigueDamage)
            {
                // Example: 15 damage against 60 max Health with multiplier 0.8 gives 15/60*100*0.8
                // = 20.
                return MathHelper.AccurateFloor((float)healthDamage / defenderMaxHealth * 100f * bp.FatigueDamageMultiplier);
            }
            else
            {
                return 0;
            }
        }
    }
}
