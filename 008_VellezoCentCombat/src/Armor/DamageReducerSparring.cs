/*
 * Sparring variant that ignores armor and returns a third of base damage, truncated.
 */
namespace Vellezo.Cent.Combat.Armor
{
    public class DamageReducerSparring : IDamageReducer
    {
        public int ReducedDamage(int baseDamage, int armorDamageReduction)
        {
            return baseDamage / 3;
        }
    }
}
