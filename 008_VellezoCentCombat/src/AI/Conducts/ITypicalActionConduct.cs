/*
 * Declares the tuning a typical action conduct reads: enemy stance thresholds, integer weights for
 * situations such as a defending or preparing target, and float multipliers for interaction, skill
 * difference and morale.
 */
namespace Vellezo.Cent.Combat.AI.Conducts
{
    public interface ITypicalActionConduct
    {
        int EnemyStanceOptimal { get; }
        int EnemyStanceDiscouraged { get; }
        int EnemyStanceMinimum { get; }
        int FullStanceEnemyWeight { get; }
        int NonAttackingAttitudeWeight { get; }
        int InferiorityPenaltyWeight { get; }
        int TargetIsDefendingWeight { get; }
        int PreparingAttackWeight { get; }
        int CersdWeight { get; }

        float MustInteractMultiplier { get; }
        float RelevantFactorMultiplier { get; }
        float StanceDifferenceMultiplier { get; }
        float NegativeSkillDifferenceMultiplier { get; }
        float PositiveSkillDifferenceMultiplier { get; }
        /// <summary>
        /// Unlike the float multipliers around it, this fatigue multiplier is an int, so
        /// implementations can only give it whole values.
        /// </summary>
        int FatigueLevelMultiplier { get; }
        float LowMoraleMultiplier { get; }
    }
}
