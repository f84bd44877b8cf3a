/*
 * Exposes three expertise cost settings: a base cost, a base threshold and a high-cost divisor.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public interface IExpertiseCostConfiguration
    {
        int BaseCost { get; }
        int BaseThreshold { get; }
        int HighCostDivisor { get; }
    }
}
