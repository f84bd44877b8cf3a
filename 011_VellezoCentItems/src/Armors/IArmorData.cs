/*
 * Read-only template data for armor, which IItemFactory.MakeArmor turns into an IArmor. It has the
 * same stats as IArmor but carries BasicData instead of item behaviour, and variants derive their
 * values from a parent's.
 */
namespace Vellezo.Cent.Items.Armors
{
    using Vellezo.Cent.Items.Armors.Formation;
    using Vellezo.Cent.Items.Penalties;

    public interface IArmorData
    {
        int AntiArmorResistance { get; }
        IBasicItemData BasicData { get; }
        IBypassDifficulty BypassDifficulty { get; }
        int DamageProtection { get; }
        bool IsMetal { get; }
        int MaterialQuality { get; }
        IItemPenalty Penalties { get; }
        string PermissionType { get; }
        IFormationProtection FormationValues { get; }
    }
}
