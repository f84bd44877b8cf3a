using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Items.Weapons.Natural;

namespace Vellezo.Cent.Characters.Inventory
{
    /// <summary>
    /// Makes inventories for natural wielders, whose weapon comes from the body rather than from
    /// items.
    /// </summary>
    public interface IInventoryFactory
    {
        /// <summary>
        /// Creates a new <see cref="CharInventory"/> describing a natural wielder.
        /// </summary>
        /// <param name="naturalWeaponParameters">Desciptive parameters of the wielder natural weapon.</param>
        /// <returns>A new inventory ready to use in making a character.</returns>
        CharInventory MakeInventory(INaturalWeaponParameterSet naturalWeaponParameters);

        /// <summary>
        /// As a part of the default <see cref="CharInventory"/>, the storage only will have templates for top armor.
        /// </summary>
        SlotDescriptor TorsoArmorTpl { get; }

        /// <summary>
        /// As a part of the default <see cref="CharInventory"/>, the storage only will have templates for helmets.
        /// </summary>
        SlotDescriptor HelmetTpl { get; }

        /// <summary>
        /// As a part of the default <see cref="CharInventory"/>, the storage only will have templates for bottom armor.
        /// </summary>
        SlotDescriptor LeggingsTpl { get; }

        /// <summary>
        /// As a part of the default <see cref="CharInventory"/>, the storage only will have templates for shields.
        /// </summary>
        SlotDescriptor ShieldTpl { get; }

        /// <summary>
        /// As a part of the default <see cref="CharInventory"/>, the storage only will have templates for weapons.
        /// </summary>
        SlotDescriptor WeaponTpl { get; }

        /// <summary>
        /// As a part of the default <see cref="CharInventory"/>, the storage only will have templates for ornaments.
        /// </summary>
        SlotDescriptor OrnamentsTpl { get; }
    }
}
