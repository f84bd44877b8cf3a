/*
 * Template data for shields. Unlike IShield, it also carries BasicData and CraftingQuality, which
 * the item interface does not expose.
 */
namespace Vellezo.Cent.Items.Shields
{
    using Vellezo.Cent.Items.Penalties;

    public interface IShieldData
    {
        IBasicItemData BasicData { get; }
        int CraftingQuality { get; }
        int Guard { get; }
        IItemPenalty Penalties { get; }
        int Attack  { get; }
        ShieldType ShieldType { get; }
    }
}
