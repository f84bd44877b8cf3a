/*
 * Static helpers that read a character's combat skill values, mostly by passing its skills and
 * currently held weapon or shield to SkillByEquipmentRetriever.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Skills.Utils;

namespace Vellezo.Cent.Combat.Actions.Utilities
{
    /// <summary> Retrieves the combat skill values of a character based on its equipment. </summary>
    public static class CombatValuesRetriever
    {
        public static int GetWeaponSkill(Character character)
        {
            return SkillByEquipmentRetriever.GetWeaponSkill(character.Skills, character.Inventory.Weapon.HeldWeapon);
        }

        public static int GetFeintSkill(Character character)
        {
            // Feint uses exactly the weapon skill, so any change to how weapon skill is derived
            // also changes feint.
            return GetWeaponSkill(character);
        }

        public static int GetShieldAttackSkill(Character character)
        {
            // Reads the Shield skill directly, without looking at which shield, if any, is held.
            return character.Skills.Shield;
        }

        public static int GetDefenseSkill(Character character)
        {
            var charInv = character.Inventory;
            return SkillByEquipmentRetriever.GetDefenseSkill(character.Skills, charInv.Shield.HeldShield, character.Inventory.Weapon.HeldWeapon);
        }

        public static int GetThrowSkill(Character character)
        {
            return SkillByEquipmentRetriever.GetThrowSkill(character.Skills);
        }

        public static int GetThrowDefense(Character character)
        {
            // Throw defense is built from two other results here, the equipment-based defense
            // skill and the throw skill, together with the held shield.
            int shieldOrWeaponSkill = GetDefenseSkill(character);
            int throwSkill = GetThrowSkill(character);
            return SkillByEquipmentRetriever.GetThrowDefense(shieldOrWeaponSkill, throwSkill, character.Inventory.Shield.HeldShield);
        }
    }
}
