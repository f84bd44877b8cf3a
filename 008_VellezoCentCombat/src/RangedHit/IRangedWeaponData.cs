namespace Vellezo.Cent.Combat.RangedHit
{
    /// <summary>
    /// A type of ranged weapon as it hits: damage, anti-armour and its simulated bypass stats.
    /// </summary>
    public interface IRangedWeaponData
    {
        string TypeId { get; }
        int DamageMin { get; }
        int DamageMax { get; }
        int AntiArmor { get; }
        int StrengthDivisor { get; }
        int BypassAccuracy { get; }
        int BypassReach { get; }
    }
}
