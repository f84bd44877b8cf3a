/*
 * Fills a battalion details view exactly once, from inside the constructor. It reads the unit's
 * name, attributes, melee skills, morale, fatigue and equipment, and the model's two officers. No
 * method here refreshes the view later, so it shows the values read at construction time.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Utils;

namespace Vellezo.Cent.Combat.Formation.Battalions.Details
{
    public class BattalionDetailsController
    {

        IBattalionDetailsView view;
        BattalionDetailsModel model;

        /// <summary>
        /// Constructing the controller is what pushes all the data into the view; the class exposes
        /// no other public members.
        /// </summary>
        public BattalionDetailsController(IBattalionDetailsView view, BattalionDetailsModel model)
        {
            this.view = view;
            this.model = model;

            DisplayDetails();
        }

        private void DisplayDetails()
        {
            // Every value shown, apart from the officers, comes from this one unit.
            MilitaryUnit unit = model.Battalion.Unit;

            // Name
            view.DisplayName(unit.GetUnitName());

            // Basic Stats
            view.DisplayAttributes(unit.Attributes, unit.EffectiveAttributes);

            // Melee Skills
            int weaponSkill = BattleValuesRetriever.GetWeaponSkill(unit);
            int defenseSkill = BattleValuesRetriever.GetDefenseSkill(unit);
            int discipline = unit.Skills.Discipline;
            // Weapon and defense skills come from BattleValuesRetriever, while discipline is read
            // directly from unit.Skills. The three are combined into a MeleeSkillSetByEq.
            MeleeSkillSetByEq meleeSkills = new MeleeSkillSetByEq(weaponSkill, defenseSkill, discipline);

            view.DisplayCombatSkills(meleeSkills);

            // Morale and Fatigue
            view.DisplayMorale(unit.Morale);
            view.DisplayFatigue(unit.Fatigue);

            // Equipment
            CharInventory equipment = unit.Inventory.TypicalEquipment;
            // The view receives the TypicalEquipment inventory, not the whole unit.Inventory.
            view.DisplayEquipment(equipment);

            // Officers
            view.DisplayLeader(model.Leader);
            // The rear officer is passed even when absent, because RearOfficerDetailsDisplay
            // checks IsPresent and hides itself in that case.
            view.DisplayRearOfficer(model.RearOfficer);
        }
    }
}
