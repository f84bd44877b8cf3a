/*
 * Builds a unit's runtime stats from three data objects. Name, description and portrait come from
 * the basic data, attributes and skills from the stats data, and a typical inventory from the
 * equipment data. Effective attributes wrap the base attributes with a humanoid equipment penalty
 * applier built over that typical inventory. Fatigue is made from those effective attributes, so
 * equipment penalties can feed into fatigue. Only the portrait can be replaced after construction.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Inventory.EqPenalties;
using Vellezo.Cent.Characters.Inventory.Formations;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class MilitaryUnit
    {
        // Basic Data
        private LocalizableText unitName;
        private LocalizableText description;
        private Sprite portrayal;

        // Stats
        private readonly IAttributeSet attributes;
        /// <summary>
        /// Equipment-adjusted view that wraps the base set rather than replacing it, so Attributes
        /// still returns the unpenalized values.
        /// </summary>
        private readonly IAttributeSet effectiveAttributes;
        private readonly ISkillSet skills;
        private readonly Morale morale;
        private readonly Fatigue fatigue;

        // Equipment
        private readonly UnitInventory inventory;

        public MilitaryUnit(MilitaryUnitBasicData basicData, ICharacterStatsData statsData,
            MilitaryUnitEquipmentData eqData)
        {
            // basic data
            this.unitName = basicData.UnitName;
            this.description = basicData.Description;
            this.portrayal = basicData.Portrayal;

            // stats
            this.attributes = statsData.Attributes;
            this.skills = statsData.Skills;

            // The penalty applier and the UnitInventory below are both built from the same typical
            // inventory in the equipment data.
            IEqPenaltyApplier eqPenaltyApplier = new EqPenaltyApplierHumanoid(eqData.TypicalInventory);
            this.effectiveAttributes = new AttributeSetEqInfluenced(eqPenaltyApplier,
                this.attributes);

            // equipment
            this.inventory = new UnitInventory(eqData.TypicalInventory);
            
            // this has to exist after effective attributes since the factory creates an object using the set
            this.morale = statsData.NonAbilitiesSetFactory.MakeMorale();
            this.fatigue = statsData.NonAbilitiesSetFactory.MakeFatigue(effectiveAttributes);
        }

        // getter only
        public IAttributeSet Attributes => this.attributes;

        public IAttributeSet EffectiveAttributes => this.effectiveAttributes;

        public ISkillSet Skills => this.skills;

        public Morale Morale => this.morale;

        public Fatigue Fatigue => this.fatigue;

        // getter and setter
        public Sprite Portrayal
        {
            get => this.portrayal;
            set => this.portrayal = value;
        }

        public UnitInventory Inventory => this.inventory;

        public string GetUnitName()
        {
            // Returns an empty string instead of null when no name text was given; GetDescription
            // follows the same rule.
            return this.unitName?.GetLocalizedText() ?? string.Empty;
        }

        public LocalizableText GetLocalizableName()
        {
            return this.unitName;
        }

        public string GetDescription()
        {
            return this.description?.GetLocalizedText() ?? string.Empty;
        }
    }
}
