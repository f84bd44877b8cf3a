/*
 * Describes one commitment as a read-only record. It holds a description and a Level, then integer
 * modifiers, fatigue costs, divisors, an imbalance variation, a bravery requirement, a high ground
 * divisor and expectations, plus a single float damage multiplier.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments
{
    public interface ICommitment
    {
        string Description { get; }
        int Level { get; }
        int InitiativeModifier { get; }
        int MomentumModifier { get; }
        int AdvantageAttModifier { get; }
        int AdvantageDefModifier { get; }
        int FatigueCostFormation { get; }
        int FatigueCostFrontLine { get; }
        /// <summary>
        /// The interface does not exclude zero for the members named Divisor, so any division by
        /// them depends on what the implementer returns.
        /// </summary>
        int FrontDefenseDivisor { get; }
        int ImbalanceVariation { get; }
        int DisciplineDivisor { get; }
        int BraveryDivisor { get; }
        int QuicknessFirstImpactDivisor { get; }
        int BraveryRequirement { get; }
        float AdvantageDamageMultiplier { get; }
        int HighGroundDivisor { get; }
        int Expectations { get; }
    }
}
