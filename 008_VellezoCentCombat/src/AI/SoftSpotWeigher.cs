/*
 * Returns a soft-spot strike weight, or null when the performer's weapon skill is below the
 * conduct's requirement.
 */
using Vellezo.Cent.Combat.AI.Conducts;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI
{
    public class SoftSpotWeigher
    {
        private readonly ISoftSpotConduct conduct;

        public SoftSpotWeigher(ISoftSpotConduct conduct)
        {
            this.conduct = conduct;
        }

        public float? CalculateWeight(IFighter performer)
        {
            if (CombatValuesRetriever.GetWeaponSkill(performer.Character) < conduct.ReqWeaponSkill) return null;

            // Example: base weight 2, weapon weight 0.5 and weapon SoftSpotModifier 4 give 2 + 2 =
            // 4.
            return conduct.SoftSpotWeight + conduct.SoftSpotWeaponWeight * performer.CurrentWeapon.SoftSpotModifier;
        }
    }
}
