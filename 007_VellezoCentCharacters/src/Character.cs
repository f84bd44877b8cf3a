/*
 * Assembles one character from basic data, stats data, an inventory and a type factory, and
 * exposes its parts read-only. The constructor wires them in dependency order: the inventory feeds
 * an equipment penalty applier, which wraps the raw attributes into effective attributes. Those
 * effective attributes then seed the non-ability stats and the health/morale monitor. A KO raised
 * by the health stat is re-raised as this character's own Ko event, carrying the character and the
 * cause.
 */
using System;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.EqPenalties;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.TypeFactories;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Characters {
    /**
	 * Represents a character, identified by id
	 * Belongs to player or enemy/ally army
	 * Has a name, attributes, skills, items, non-ability stats
	 */
    public class Character {

	    private readonly long id;
	    private readonly bool belongsToPlayerUnit;
	    private readonly IAttributeSet attributes;
   	    /// <summary>
   	    /// Raw attributes seen through the equipment penalty applier; the non-ability stats and the
   	    /// monitor read this set, not the raw one.
   	    /// </summary>
   	    private readonly IAttributeSet effectiveAttributes;	// After Eq Influence
	    private ICharacterName characterName;
	    private LocalizableText description;
	    private readonly ISkillSet skills;
	    private readonly NonAbilitySet nonAbilityStats;
	    private readonly HealthMoraleMonitor healthMoraleMonitor;
	    private readonly IBody body;
	    private readonly CharInventory inventory;
	    private readonly IBypassDifficultyCalculator bypassDifficultyCalculator;
	    private Sprite avatar;

	    public event EventHandler<CharacterKoEventArgs> Ko;


	    public Character(ICharacterBasicData basicData, ICharacterStatsData statsData, CharInventory inventory, ICharacterTypeFactory typeFactory) {
		    id = basicData.CharId;
		    belongsToPlayerUnit = basicData.BelongsToPlayerUnit;
		    characterName = basicData.CharName;
		    description = basicData.Description;
		    avatar = basicData.Avatar;
		    attributes = statsData.Attributes;
		    skills = statsData.Skills;
		    body = typeFactory.Body;
		    this.inventory = inventory;
		    // The effective set must be built before the non-ability stats and the monitor,
		    // because both take it as input and would otherwise receive null.
		    IEqPenaltyApplier eqPenaltyApplier = typeFactory.MakeEqPenaltyApplier(this.inventory);
	        effectiveAttributes = new AttributeSetEqInfluenced(eqPenaltyApplier, attributes);
		    bypassDifficultyCalculator = typeFactory.MakeCoverCalculator(this.inventory);
		    nonAbilityStats = statsData.NonAbilitiesSetFactory.MakeNonAbilitiesSet(effectiveAttributes);
		    // Takes health and morale from the set built just above, so this call must come after
		    // MakeNonAbilitiesSet.
		    healthMoraleMonitor = statsData.NonAbilitiesSetFactory.MakeHealthMoraleMonitor(nonAbilityStats.Health, nonAbilityStats.Morale, effectiveAttributes);
		    // This subscription is the only link from the health stat to the public Ko event.
		    nonAbilityStats.Health.Ko += Health_Ko;
	    }


	    public long Id => id;


	    public bool BelongsToPlayerUnit => belongsToPlayerUnit;


	    public string Name => characterName.GetCharacterName();


	    public ICharacterName CharacterNameContainer => characterName;


	    public IAttributeSet Attributes => attributes;


	    public IAttributeSet EffectiveAttributes => effectiveAttributes;


	    public ISkillSet Skills => skills;


	    public NonAbilitySet NonAbilityStats => nonAbilityStats;


	    public IBody Body => body;


	    public Sprite Avatar => avatar;


	    public HealthMoraleMonitor HealthMoraleMonitor => healthMoraleMonitor;


	    public CharInventory Inventory => inventory;


	    public IBypassDifficultyCalculator BypassDifficultyCalculator => bypassDifficultyCalculator;


	    /// <summary>
	    /// Gives an empty string when no description was set, never null.
	    /// </summary>
	    public string GetDescription() => description?.GetLocalizedText() ?? string.Empty;


	    /// <summary>
	    /// Re-raises the health KO with this character as both sender and defeated; it does nothing
	    /// when there are no subscribers.
	    /// </summary>
	    private void Health_Ko(object sender, IHealthLossCause cause) => Ko?.Invoke(this, new CharacterKoEventArgs(this, cause));

    }
}
