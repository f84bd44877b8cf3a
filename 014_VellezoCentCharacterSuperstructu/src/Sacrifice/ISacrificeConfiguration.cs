/*
 * Gathers the sacrifice settings: four ISacrificeCategory tiers from cheap to altar, losses and a
 * low-religion threshold named for having no sacrifice, divisors on price, impetus and religion
 * for additional deities, the deity cap and lookup table, and three guilt-altar numbers.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice
{
    public interface ISacrificeConfiguration
    {
        int NoSacrificeLossBase { get; }
        int NoSacrificeLossHigh { get; }
        int NoSacrificeLowReligion { get; }
        ISacrificeCategory SacrificeCheap { get; }
        ISacrificeCategory SacrificeStandard { get; }
        ISacrificeCategory SacrificeExpensive { get; }
        ISacrificeCategory SacrificeAltar { get; }
        int AdditionalDeityDivisorPrice { get; }
        int AdditionalDeityDivisorImpetus { get; }
        int AdditionalDeityDivisorReligion { get; }
        int MaxDeities { get; }
        IDeityTable Deities { get; }
        int GuiltAltarSubtractor { get; }
        int GuiltAltarDivisor { get; }
        int GuiltAltarImpetusLoss { get; }
    }
}
