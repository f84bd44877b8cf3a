/*
 * Turns a base damage and an armor damage reduction into the reduced damage.
 */
namespace Vellezo.Cent.Combat.Armor
{
    public interface IDamageReducer
    {
        int ReducedDamage(int baseDamage, int armorDamageReduction);
    }
}
