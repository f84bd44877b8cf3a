/*
 * Declares the read-only tuning an attitude conduct supplies to the AI: two permission flags,
 * integer weights and float multipliers. There is no behaviour here, so how each value enters a
 * score depends on the classes that read it.
 */
namespace Vellezo.Cent.Combat.AI.Conducts
{
    public interface IAttitudeConduct
    {
        bool IsNoTargetAllowed { get; }
        bool IsPreliminaryFastestAllowed { get; }
        float FatigueLevelMultiplier { get; }
        int FixedWeight { get; }
        float InUseContinuity { get; }
        int InUseWeight { get; }
        int TargetLowHealthWeight { get; }
        int CersdWeight { get; }
        float LowMoraleMultiplier { get; }
        float RelevantFactorMultiplier { get; }
        float StanceDifferenceMultiplier { get; }
        float LackingStanceMultiplier { get; }
        float NegativeFormationAttackMultiplier { get; }
        float NegativeSkillDifferenceMultiplier { get; }
    }
}
