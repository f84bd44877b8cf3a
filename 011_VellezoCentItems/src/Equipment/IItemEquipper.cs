namespace Vellezo.Cent.Items.Equipment
{
    using Vellezo.Cent.Items.Armors;
    using Vellezo.Cent.Items.Ornaments;
    using Vellezo.Cent.Items.Shields;
    using Vellezo.Cent.Items.Weapons;

    /// <summary>
    /// Equips an item by kind; each call reports whether it worked.
    /// </summary>
    public interface IItemEquipper
    {
        /// <returns>True if the weapon was equipped succesfully, false otherwise.</returns>
        bool EquipWeapon(IWeapon weapon);

        /// <returns>True if the shield was equipped succesfully, false otherwise.</returns>
        bool EquipShield(IShield shield);
        /// <returns>True if the armor was equipped succesfully, false otherwise.</returns>
        bool EquipArmor(IArmor armor);
        /// <returns>True if the ornament was equipped succesfully, false otherwise.</returns>
        bool EquipOrnament(IOrnament ornament);
    }
}
