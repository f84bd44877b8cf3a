/*
 * Bundles four per-conduct factor strategies behind one object, so the weigher can reach each of
 * them through a single reference. The stance and relevant-factor strategies are fixed at
 * construction. The skill-difference and inferiority strategies start as defaults that return 0
 * and false, and can be replaced through write-only setters before weighing. Each method passes
 * its arguments unchanged to the matching strategy and returns that strategy's result.
 */
namespace Vellezo.Cent.Combat.AI.Factors
{
    /// <summary>
    /// Groups algorithms used on different fighter factors specific to each conduct
    /// </summary>
    public class DifferentFactorsCalculator : IStanceDifference, IRelevantFactor, IInferiorityCondition, ISkillDifference
    {
        private readonly IStanceDifference stanceDifferenceCalculator;
        private readonly IRelevantFactor relevantFactorCalculator;
        /// <summary>
        /// Not readonly, unlike the two fields above, so the setters below can replace this
        /// strategy and the next one after construction.
        /// </summary>
        private ISkillDifference skillDifferenceCalculator;
        private IInferiorityCondition inferiorityConditionCalculator;

        public DifferentFactorsCalculator(IStanceDifference stanceDifferenceCalculator,
            IRelevantFactor relevantFactorCalculator)
        {
            this.stanceDifferenceCalculator = stanceDifferenceCalculator;
            this.relevantFactorCalculator = relevantFactorCalculator;

            // provides default behavior
            this.skillDifferenceCalculator = new SkillDifferenceNull();
            this.inferiorityConditionCalculator = new InferiorityConditionNull();
        }

        /// <summary>
        /// Write-only. The value must be non-null, since SkillDifference calls it without a check,
        /// and a weigher holding this object sees the change on its next weighing.
        /// </summary>
        public ISkillDifference SkillDifferenceCalculator
        {
            set => skillDifferenceCalculator = value;
        }

        /// <summary>
        /// Write-only and also non-null by the same rule; while unset, IsInferiority stays false
        /// and no inferiority penalty applies.
        /// </summary>
        public IInferiorityCondition InferiorityConditionCalculator
        {
            set => inferiorityConditionCalculator = value;
        }

        public int StanceDifference(Characters.NonAbilities.Stance performerStance, int opponentStance)
        {
            return stanceDifferenceCalculator.StanceDifference(performerStance, opponentStance);
        }

        public int RelevantFactorValue(Fighters.IFighter performer)
        {
            return relevantFactorCalculator.RelevantFactorValue(performer);
        }

        public int SkillDifference(Fighters.IFighter performer, Fighters.IFighter target)
        {
            return skillDifferenceCalculator.SkillDifference(performer, target);
        }

        public bool IsInferiority(Fighters.IFighter performer, Fighters.IFighter target)
        {
            return inferiorityConditionCalculator.IsInferiority(performer, target);
        }
    }
}
