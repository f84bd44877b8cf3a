/*
 * Supplies the display label strings for item fields. They cover weapon and general stats, the
 * four penalty attributes and the six bypass difficulty body regions. Each property matches a stat
 * on IWeapon, IArmor, IShield, IItemPenalty or IBypassDifficulty, so a display can pair each label
 * with its value. IItemDisplaySupport exposes one instance through ItemFields.
 */
namespace Vellezo.Cent.Items.Display
{
    public interface IItemFieldTable
    {
        #region Weapons
        string Accuracy { get; }
        string AntiArmor { get; }
        string AntiArmorResistance { get; }
        string ArmorBypassDifficulty { get; }
        string Damage { get; }
        string StanceDamage { get; }
        string StrengthDivisor { get; }
        string DamageProtection { get; }
        string FormationKillPower { get; }
        string FormationKillProtection { get; }
        string Formation { get; }
        string QualityCrafting { get; }
        string QualityMaterial { get; }
        string Penalties { get; }
        string Price { get; }
        string Reach { get; }
        string ShieldAttack { get; }
        string ShieldGuard { get; }
        string SoftSpotModifier { get; }
        string Splendor { get; }
        string WeaponType { get; }
        #endregion

        #region Penalties
        /// <summary>
        /// Labels for the four IItemPenalty attributes, using the same names.
        /// </summary>
        string Awareness { get; }
        string Coordination { get; }
        string Endurance { get; }
        string Quickness { get; }
        #endregion

        #region Armor Cover
        /// <summary>
        /// Labels for the six IBypassDifficulty body regions, using the same names.
        /// </summary>
        string Arm { get; }
        string Groin { get; }
        string Head { get; }
        string Leg { get; }
        string Neck { get; }
        string Torso { get; }
        #endregion
    }
}
