/*
 * Static helpers that derive a unit's battle skill values from its skills and currently equipped
 * items through SkillByEquipmentRetriever, plus a battalion's commitment level.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Characters.Skills.Utils;
using Vellezo.Cent.Combat.Formation.Battalions;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Utils
{
    public static class BattleValuesRetriever
    {
        public static int GetWeaponSkill(MilitaryUnit unit)
        {
            return SkillByEquipmentRetriever.GetWeaponSkill(unit.Skills, unit.Inventory.GetWeapon());
        }

        /// <summary>
        /// Defense depends on both the equipped shield and the equipped weapon.
        /// </summary>
        public static int GetDefenseSkill(MilitaryUnit unit)
        {
            var inventory = unit.Inventory;
            return SkillByEquipmentRetriever.GetDefenseSkill(unit.Skills, inventory.GetShield(), inventory.GetWeapon());
        }

        public static int GetThrowSkill(MilitaryUnit unit) => SkillByEquipmentRetriever.GetThrowSkill(unit.Skills);

        /// <summary>
        /// Combines the unit's equipment-based defense skill, its throw skill and its shield. Both
        /// skills are recomputed on every call.
        /// </summary>
        public static int GetThrowDefense(MilitaryUnit unit)
        {
            var defenseSkill = GetDefenseSkill(unit);
            var throwSkill = GetThrowSkill(unit);
            var shield = unit.Inventory.GetShield();
            return SkillByEquipmentRetriever.GetThrowDefense(defenseSkill, throwSkill, shield);
        }

        /// <summary>
        /// Reads the current commitment level, so the result follows any shift in commitment.
        /// </summary>
        public static int CommitmentValue(Battalion battalion) => battalion.CommitmentStatus.Commitment.Level;
    }
}
