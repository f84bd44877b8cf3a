namespace Vellezo.Cent.Items
{
    /// <summary>
    /// Identifies a type of item.
    /// This is used to identify which kind of item an object implementing IItem is.
    /// </summary>
    public enum ItemType
    {
        /// <summary>
        /// Weapon used for swinging at targets (e.g. sword).
        /// </summary>
        WeaponMelee = 0,
        /// <summary>
        /// Value 5 is not used; values are set explicitly so stored numbers stay stable.
        /// </summary>
        WeaponThrowing = 1,
        TorsoArmor = 2,
        Helmet = 3,
        Leggings = 4,
        Shield = 6,
        Ornament = 7,
    }
}
