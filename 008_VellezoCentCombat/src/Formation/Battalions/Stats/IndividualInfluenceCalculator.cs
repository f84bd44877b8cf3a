/*
 * Computes the Defense bonus a battalion gets from its Front in individual combat, reading
 * Cohesiveness and Determination live from the battalion's stats and a weapon multiplier captured
 * once at construction.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
    using Vellezo.Cent.Combat.Formation.Engagement.Special;
    using Vellezo.Cent.Common.Utils;

    public class IndividualInfluenceCalculator
    {
        private Cohesiveness cohesiveness;
        private Determination determination;
        private IIndividualInfluenceConfiguration settings;
        private float frontDefenseMultiplier;

        public IndividualInfluenceCalculator(Battalion battalion, IIndividualInfluenceConfiguration settings)
        {
            this.settings = settings;
            this.cohesiveness = battalion.BattalionStats.Cohesiveness;
            this.determination = battalion.BattalionStats.Determination;
            // The weapon's multiplier is read only here, so a later weapon change does not reach
            // this calculator.
            this.frontDefenseMultiplier = battalion.Unit.Inventory.GetWeapon().FormationValues.FrontDefenseMultiplier;
        }

        public int FrontDefenseBonus(ICommitment currentCommitment, SpecialOrderTracker specialOrderStatus)
        {
            // Example: FrontExceedingBase 6 over DefensePerHighFront 3 gives 2, FrontUpToBase 10
            // over DefensePerLowFront 5 adds 2, divisor 1 times factor 2 halves 4 to 2, nonzero
            // Determination skips that division, and weapon multiplier 1.5 gives 3.
            var frontDefenseBonus = 0f;

            // High-front points and the weapon multiplier count only when Front is not low;
            // low-front points always count.
            if (!this.cohesiveness.IsFrontLow)
            {
                frontDefenseBonus += this.cohesiveness.FrontExceedingBase / this.settings.DefensePerHighFront;
            }

            frontDefenseBonus += this.cohesiveness.FrontUpToBase / this.settings.DefensePerLowFront;

            frontDefenseBonus /= currentCommitment.FrontDefenseDivisor * specialOrderStatus.FrontDefenseDivisorFactor;

            if (this.determination.CurrentDetermination == 0)
            {
                frontDefenseBonus /= this.settings.NoDeterminationFrontDefenseDivisor;
            }

            if (!this.cohesiveness.IsFrontLow)
            {
                frontDefenseBonus *= this.frontDefenseMultiplier;
            }

            return MathHelper.AccurateFloor(frontDefenseBonus);
        }
    }
}
