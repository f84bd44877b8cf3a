/*
 * Read-only determination tuning, all integers. Several settings come in matching pairs for the
 * BadDifference and VeryBadDifference levels: damage increment, momentum penalty and impetus loss.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    public interface IDeterminationConfiguration
    {
        int HighGroundMultiplier { get; }
        /// <summary>
        /// These two thresholds pair with the BadDifference and VeryBadDifference members further
        /// down.
        /// </summary>
        int BadDifference { get; }
        int VeryBadDifference { get; }
        int InferiorAdvantagePenalty { get; }
        int InferiorInitiativePenalty { get; }
        int CommitmentMultiplierInitial { get; }
        int CommitmentMultiplierNormal { get; }
        int DamageDifferenceDivisor { get; }
        int BadDifferenceDamageIncrement { get; }
        int VeryBadDifferenceDamageIncrement { get; }
        int BadDifferenceMomentumPenalty { get; }
        int VeryBadDifferenceMomentumPenalty { get; }
        int NoDeterminationMomentumPenalty { get; }
        int BadDifferenceImpetusLoss { get; }
        int VeryBadDifferenceImpetusLoss { get; }
        int VeryBadNextEngagementPenalty { get; }
    }
}
