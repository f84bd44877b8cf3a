/*
 * Integer influence settings: defense per high and low front, a front defense divisor for no
 * determination, advantage bonuses and a per-imbalance penalty.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    public interface IIndividualInfluenceConfiguration
    {
        int DefensePerHighFront { get; }
        int DefensePerLowFront { get; }
        int NoDeterminationFrontDefenseDivisor { get; }
        int BaseAdvantageBonus { get; }
        int PerAdvantageBonus { get; }
        int PerImbalancePenalty { get; }
    }
}
