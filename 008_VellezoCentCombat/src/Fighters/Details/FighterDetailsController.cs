/*
 * Fills a fighter-details view from a model in one pass. The constructor stores both and at once
 * pushes name, attributes, combat skills, morale, fatigue, equipment, effects and filtered
 * performance to the view. Nothing is pushed again later, so a change to the fighter after
 * construction does not appear unless a new controller is made.
 */
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.Combat.Fighters.Details
{

public class FighterDetailsController
{
    private readonly IFighterDetailsView view;
    private readonly FighterDetailsModel model;

    public FighterDetailsController(IFighterDetailsView view, FighterDetailsModel model)
    {
        this.view = view;
        this.model = model;
        this.DisplayDetails();
    }
    
    
    private void DisplayDetails() {
        var character = this.model.Fighter.Character;
        
        this.view.DisplayName(character.Name);
        
        this.view.DisplayAttributes(character.Attributes, character.EffectiveAttributes);
        
        // Weapon and defense skill come from CombatValuesRetriever rather than straight from the
        // character. They are bundled with discipline into one MeleeSkillSetByEq for the view.
        var weaponSkill = CombatValuesRetriever.GetWeaponSkill(character);
        var defenseSkill = CombatValuesRetriever.GetDefenseSkill(character);
        var discipline = character.Skills.Discipline;
        
        var combatSkills = new MeleeSkillSetByEq(weaponSkill, defenseSkill, discipline);
        this.view.DisplayCombatSkills(combatSkills);
        
        this.view.DisplayMorale(character.NonAbilityStats.Morale);
        
        this.view.DisplayFatigue(character.NonAbilityStats.Fatigue);

        this.view.DisplayEquipment(character.Inventory);
        
        this.view.DisplayEffects(this.model.Fighter.Effects);
        
        this.view.DisplayPerformance(this.model.PerformanceForFighter);
    }
}
}
