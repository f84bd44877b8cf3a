/*
 * View that receives a fighter's details one section at a time: name, attributes, melee skills,
 * morale, fatigue, performance, equipment and active effects; each call takes the ready domain
 * object rather than preformatted text.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Combat.Performance;

namespace Vellezo.Cent.Combat.Fighters.Details
{
    public interface IFighterDetailsView
    {
        void DisplayName(string fighterName);
        /// <summary>
        /// Receives both the full and the effective attribute sets in the same call.
        /// </summary>
        void DisplayAttributes(IAttributeSet fullAttributes, IAttributeSet effectiveAttributes);
        void DisplayCombatSkills(MeleeSkillSetByEq meleeSkills);
        void DisplayMorale(Morale morale);
        void DisplayFatigue(Fatigue fatigue);
        /// <summary>
        /// Performance arrives as a read-only collection of IndividualPerformance entries.
        /// </summary>
        void DisplayPerformance(IReadOnlyCollection<IndividualPerformance> fighterPerformancePairs);
        void DisplayEquipment(CharInventory inventory);
        void DisplayEffects(EffectsTrackerIndividual effectsTracker);
    }
}
