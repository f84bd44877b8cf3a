/*
 * Works out an armor piece's effective damage protection by comparing a weapon's anti-armor with
 * the armor's resistance.
 */
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Armors.General;
using Vellezo.Cent.Items.Weapons;
using UnityEngine;

namespace Vellezo.Cent.Combat.Armor
{
    public class DamageProtectionCalculator
    {
        private IArmorProtectionConfiguration armorSettings;
        

        public DamageProtectionCalculator(IArmorProtectionConfiguration armorSettings)
        {
            this.armorSettings = armorSettings;
        }


        public int CalculateDamageProtection(IWeapon weapon, IArmor armor)
        {
            return CalculateDamageProtection(weapon.AntiArmor, armor.AntiArmorResistance, armor.DamageProtection);
        }


        public int CalculateDamageProtection(int antiArmor, int antiArmorResistance, int damageProtection)
        {
            // Resistance at or above anti-armor raises protection by one per full step. For
            // example, resistance 7, anti-armor 2 and step 2 add (7-2)/2 = 2.
            if (antiArmorResistance >= antiArmor)
            {
                int surplus = (antiArmorResistance - antiArmor) / armorSettings.DamageProtectionStepIncrease;
                return damageProtection + surplus;
            }

            // negative damage difference
            int diffNegative = (antiArmor - antiArmorResistance) * armorSettings.DamageProtectionReduction;
            return Mathf.Max(damageProtection - diffNegative, armorSettings.MinDamageProtection);
        }
    }
}
