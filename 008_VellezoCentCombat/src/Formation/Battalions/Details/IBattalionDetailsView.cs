/*
 * Display contract for battalion details, with one method per section: name, attributes, combat
 * skills, morale, fatigue, equipment, leader and rear officer.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.Combat.Formation.Battalions.Details
{
    public interface IBattalionDetailsView
    {
        void DisplayName(string unitName);
        /// <summary>
        /// The full attribute set comes first and the effective set second. Swapping them would
        /// still compile, since both are IAttributeSet.
        /// </summary>
        void DisplayAttributes(IAttributeSet fullAttributes, IAttributeSet effectiveAttributes);
        void DisplayCombatSkills(MeleeSkillSetByEq meleeSkills);
        void DisplayMorale(Morale morale);
        void DisplayFatigue(Fatigue fatigue);
        void DisplayEquipment(CharInventory inventory);
        void DisplayLeader(IFormationLeader leader);
        void DisplayRearOfficer(IFormationRearOfficer rearOfficer);
    }
}
