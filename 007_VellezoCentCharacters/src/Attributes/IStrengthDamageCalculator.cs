/*
 * Turns strength and a weapon divisor into damage, alone or combined with base damage.
 */
namespace Vellezo.Cent.Characters.Attributes
{
    public interface IStrengthDamageCalculator
    {
        int GetStrengthDamage(int strengthValue, int weaponDivisor);
        int GetDamage(int strengthValue, int weaponDivisor, int baseDamage);
    }
}
