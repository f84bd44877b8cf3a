/*
 * Describes an armor item: the IItem contract plus combat stats, bypass difficulty per body
 * region, penalties and formation values. Clone returns another IArmor.
 */
namespace Vellezo.Cent.Items.Armors
{
    using Vellezo.Cent.Items.Armors.Formation;
    using Vellezo.Cent.Items.Penalties;

    public interface IArmor : IItem
    {
        int AntiArmorResistance { get; }
        IBypassDifficulty BypassDifficulty { get; }
        int DamageProtection { get; }
        bool IsMetal { get; }
        int MaterialQuality { get; }
        IItemPenalty Penalties { get; }
        string PermissionType { get; }
        IFormationProtection FormationValues { get; }

        IArmor Clone();
    }
}
