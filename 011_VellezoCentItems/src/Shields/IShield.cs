/*
 * A shield item: the IItem contract plus guard, attack, penalties, shape type and Clone.
 */
namespace Vellezo.Cent.Items.Shields
{
    using Vellezo.Cent.Items.Penalties;

    public interface IShield : IItem
    {
        int Guard { get; }
        IItemPenalty Penalties { get; }
        int Attack { get; }
        ShieldType ShieldType { get; }

        IShield Clone();
    }
}
