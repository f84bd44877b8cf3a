/*
 * Graze settings: the attack modifier requirement plus divisors for stance and damage.
 */
namespace Vellezo.Cent.Combat.Actions.Wounding
{
    public interface IGrazeConfiguration
    {
        int AttackModifierRequirement { get; }
        int GrazedStanceDivisor { get; }
        int GrazedDamageDivisor { get; }
    }
}
