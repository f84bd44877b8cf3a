/*
 * Produces standard NPC data for characters drawn from a military unit. Settings common to every
 * NPC are copied from the production data once in the constructor, and MakeStandardData combines
 * them with one unit's attributes, skills, morale, fatigue and inventory. The unit values flow
 * into a CharacterInitializer built from an inventory builder, a non-ability stat factory, the
 * type factory and the avatar.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.Formations;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.TypeFactories;
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
	public class FormationNpcParamFactory
	{
		/// <summary>
		/// Copied from the production data and exposed unchanged through NpcAlteratingData; this
		/// class does not use it itself.
		/// </summary>
		private readonly INpcAlteratingData npcAlteratingData;
		private readonly LocalizableText npcName;
		private readonly LocalizableText description;
		private readonly ICharacterTypeFactory characterTypeFactory;
		private readonly Sprite avatar;

		private readonly InventoryBuildingKit inventoryBuildingKit;
		private readonly IFatigueConfiguration fatigueSettings;
		private readonly IStanceConfiguration stanceSettings;
		private readonly IMoraleLossByHealth moraleLossByHealthSettings;

		public FormationNpcParamFactory(INpcProductionInFormationData productionData)
		{
			this.npcAlteratingData = productionData.AlteratingData;
			this.npcName = productionData.NpcName;
			this.description = productionData.Description;
			this.inventoryBuildingKit = productionData.InventoryBuildingKit;
			this.fatigueSettings = productionData.FatigueSettings;
			this.stanceSettings = productionData.StanceSettings;
			this.moraleLossByHealthSettings = productionData.MoraleLossByHealth;
			this.characterTypeFactory = productionData.TypeFactory;
			this.avatar = productionData.Avatar;
		}

		public INpcAlteratingData NpcAlteratingData => npcAlteratingData;
		
		/// <summary>
		/// Each call builds a fresh initializer with its own CharacterIdMaker, so units share only
		/// the stored settings.
		/// </summary>
		public INpcStandardData MakeStandardData(MilitaryUnit unit)
		{
			CharacterInitializer characterInitializer = MakeInitializer(
				unit.Morale, 
				unit.Fatigue, 
				unit.Inventory, 
				characterTypeFactory, 
				avatar);
			
			return new NpcStandardDataPlain(npcName, description, unit.Attributes, unit.Skills, characterInitializer);
		}

		private CharacterInitializer MakeInitializer(Morale unitMorale, Fatigue unitFatigue, UnitInventory unitInventory, ICharacterTypeFactory typeFactory, Sprite avatar)
		{
			IInventoryBuilder inventoryBuilder = MakeInventoryBuilder(unitInventory, typeFactory);
			NonAbilityStatFactory nonAbilityStatFactory = MakeNonAbilityStatFactory(unitMorale, unitFatigue);
			return new CharacterInitializer(new CharacterIdMaker(), inventoryBuilder, nonAbilityStatFactory, typeFactory, avatar);
		}

		/// <summary>
		/// Clones the unit's typical equipment, using the natural weapon parameters of the type
		/// factory's body.
		/// </summary>
		private IInventoryBuilder MakeInventoryBuilder(UnitInventory unitInventory, ICharacterTypeFactory typeFactory)
		{
			// Typical equipment
			return new InventoryBuilderCloning(unitInventory.TypicalEquipment, inventoryBuildingKit, typeFactory.Body.NaturalWeaponParams);
		}

		private NonAbilityStatFactory MakeNonAbilityStatFactory(Morale unitMorale, Fatigue unitFatigue)
		{
			// The nested factories derive each NPC's morale and fatigue from the unit's own
			// values, with fatigue also using the stored fatigue settings.
			MoraleFactoryNested moraleFactory = new MoraleFactoryNested(unitMorale);
			IFatigueFactory fatigueFactory = new FatigueFactoryNested(unitFatigue, fatigueSettings);
			// Health is not a constructor argument, so it is added afterwards through
			// SetHealthFactory.
			NonAbilityStatFactory nonAbilityStatFactory = new NonAbilityStatFactory(moraleFactory, fatigueFactory, stanceSettings, moraleLossByHealthSettings);
			// Because it has no dependency on morale, it can be set from the start.
			nonAbilityStatFactory.SetHealthFactory(new HealthFactory());
			return nonAbilityStatFactory;
		}
	}
}
