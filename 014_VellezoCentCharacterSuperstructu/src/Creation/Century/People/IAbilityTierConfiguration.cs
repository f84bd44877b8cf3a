/*
 * Settings for one ability tier: an Id and player Instructions, with quantity settings and range
 * settings split into their own interfaces.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{

    public interface IAbilityTierConfiguration
    {
        string Id { get; }
        string Instructions { get; }
        IAbilityTierQuantityConfiguration QuantitySettings { get; }
        IAbilityTierRangeConfiguration RangeSettings { get; }
    }
}
