/*
 * Turns a CharacterInitData asset into a CharacterInitializer by building an inventory builder and
 * a non-ability stat factory from the asset's settings. Every initializer made here gets a new
 * CharacterIdMaker.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.Characters {
    public class CharacterInitializerFactory : ICharacterInitializerFactory {

        private ICharacterInitData initData;
        
        
        public CharacterInitializerFactory(ICharacterInitData initData) {
            this.initData = initData;
        }

        
        public CharacterInitializer MakeInitializer() {
            IInventoryBuilder inventoryBuilder = MakeInventoryBuilder();
            NonAbilityStatFactory nonAbilityStatFactory = MakeNonAbilityStatFactory();
            
            return new CharacterInitializer(new CharacterIdMaker(), inventoryBuilder, nonAbilityStatFactory,
	            initData.CharacterTypeFactory, initData.Avatar);
        }

        private InventoryBuilder MakeInventoryBuilder() {
            // Natural weapon parameters come from the type factory's body, so the asset must have
            // a type factory assigned.
            return new InventoryBuilder(initData.InitDataInvariant.InventoryBuildingKit, 
                initData.CharacterTypeFactory.Body.NaturalWeaponParams, initData.InventoryData);
        }

        private NonAbilityStatFactory MakeNonAbilityStatFactory() {
            // Wraps the fatigue settings in a new FatigueFactory; the stance and morale-loss
            // settings are passed through unchanged.
            NonAbilityStatFactory nonAbilityStatFactory = new NonAbilityStatFactory(initData.InitialMorale,
                new FatigueFactory(initData.InitDataInvariant.FatigueSettings), initData.InitDataInvariant.StanceSettings,
                initData.InitDataInvariant.MoraleLossByHealth);
            // The health factory is not a constructor argument, so this setter call is what
            // supplies it before the stat factory is returned.
            nonAbilityStatFactory.SetHealthFactory(new HealthFactory());
            return nonAbilityStatFactory;
        }
    }
}
