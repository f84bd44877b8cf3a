/*
 * Decides whether a formation hesitates and whether its rear officer can suppress that hesitation,
 * comparing own and opponent Bravery together with the Determination difference supplied by the
 * caller. HesitationTracker calls Hesitation first and SuppressHesitation only when the result is
 * true.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using System.Collections.Generic;
    using Vellezo.Cent.Characters.Attributes;
    using Vellezo.Cent.Common.General;
    using Vellezo.Cent.Common.Utils;

    public class HesitationCalculator
    {
        private IAttributeSet ownUnitAttributes;
        private IAttributeSet opponentUnitAttributes;
        private IFormationRearOfficer rearOfficer;
        private IHesitationConfiguration settings;

        public HesitationCalculator(
            IAttributeSet ownUnitAttributes,
            IAttributeSet opponentUnitAttributes,
            IFormationRearOfficer rearOfficer,
            IHesitationConfiguration settings)
        {
            this.ownUnitAttributes = ownUnitAttributes;
            this.opponentUnitAttributes = opponentUnitAttributes;
            this.rearOfficer = rearOfficer;
            this.settings = settings;
        }

        public bool Hesitation(int determinationDifference)
        {
            // A tie or lead in Determination never causes hesitation; when behind, own Bravery
            // must also be strictly lower than the opponent's.
            if (determinationDifference >= 0)
            {
                return false;
            }

            return this.ownUnitAttributes.Bravery < this.opponentUnitAttributes.Bravery;
        }

        public bool SuppressHesitation(int determinationDifference)
        {
            // Without a rear officer, hesitation cannot be suppressed.
            if (!this.rearOfficer.IsPresent)
            {
                return false;
            }

            var weightedCharisma = new WeightedValue(
                                       this.rearOfficer.EffectiveCharisma,
                                       this.settings.SuppressorCharismaMultiplier);

            var weightedAwareness = new WeightedValue(
                                        this.rearOfficer.EffectiveAwareness,
                                        this.settings.SuppressorAwarenessMultiplier);

            var weightedList = new List<WeightedValue>();
            weightedList.Add(weightedCharisma);
            weightedList.Add(weightedAwareness);

            // Charisma and awareness are combined with their configured weights through
            // MathHelper.WeightedAverageInt.
            var weightedOptioAttribute = MathHelper.WeightedAverageInt(weightedList);

            var discipline = this.rearOfficer.Discipline;

            // Coming from the tracker the difference is negative, so dividing it by discipline
            // shrinks the deficit subtracted. Example: weighted value 12, difference -8,
            // discipline 2 give 12 - 4 = 8, which suppresses against opponent Bravery 8.
            return weightedOptioAttribute + determinationDifference / discipline >= this.opponentUnitAttributes.Bravery;
        }
    }
}
