/*
 * Subtracts armor reduction from damage without going below zero; for example, 4 minus 6 gives 0.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Armor
{
    public class DamageReducer : IDamageReducer
    {
        public int ReducedDamage(int baseDamage, int armorDamageReduction)
        {
            return Mathf.Max(baseDamage - armorDamageReduction, 0);
        }
    }
}
