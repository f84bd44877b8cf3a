/*
 * Declares the tuning numbers an AI commitment conduct must supply: nine integer weights and
 * thirteen float multipliers. Every member is get-only, so the implementer decides the values and
 * callers can only read them.
 */
namespace Vellezo.Cent.Combat.Formation.AI.Conducts
{
    public interface ICommitmentConduct
    {
        int FirstRoundWeight { get; }
        int OtherRoundWeight { get; }
        int NoDeterminationWeight { get; }
        int NoDeterminationOpponentWeight { get; }
        int FrontLowWeight { get; }
        int FrontDangerWeight { get; }
        int OpponentCommitment1Weight { get; }
        int OpponentCommitment2Weight { get; }
        int OpponentNoMomentumWeight { get; }
        
        /// <summary>
        /// The float multipliers are kept apart from the integer weights above. The interface puts
        /// no range on them, so zero or negative values are not ruled out.
        /// </summary>
        float FatigueDifferenceMultiplier { get; }
        float FatigueLevelMultiplier { get; }
        float DeterminationDifferenceMultiplier { get; }
        float ImbalancePositiveMultiplier { get; }
        float ImbalanceNegativeMultiplier { get; }
        float ImbalanceOutPositiveMultiplier { get; }
        float ImbalanceOutNegativeMultiplier { get; }
        float OpponentImbalanceOutPositiveMultiplier { get; }
        float OpponentImbalanceOutNegativeMultiplier { get; }
        float FrontDifferenceMultiplier { get; }
        float VsHighGroundMultiplier { get; }
        float DistanceFromCurrentMultiplier { get; }
        float DisruptiveDistanceFromCurrentMultiplier { get; }
    }
}
