/*
 * Turns an IMilitaryUnitInitData asset into a MilitaryUnitInitializer. MakeInitializer builds the
 * equipment first, then the non-ability stat factory, and pairs them with the asset's portrait.
 * The inventory tools and stat settings come from the asset's invariant data, and the morale
 * factory and portrait come from the asset's own fields.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Items.Weapons.Natural;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class MilitaryUnitInitializerFactory : IMilitaryUnitInitializerFactory
    {
        private IMilitaryUnitInitData initData;

        public MilitaryUnitInitializerFactory(IMilitaryUnitInitData initData)
        {
            this.initData = initData;
        }

        public MilitaryUnitInitializer MakeInitializer()
        {
            MilitaryUnitEquipmentData eq = MakeEquipment();
            NonAbilityStatFactory factory = MakeNonAbilityStatFactory();

            return new MilitaryUnitInitializer(eq, factory, this.initData.Portrayal);
        }

        private MilitaryUnitEquipmentData MakeEquipment()
        {
            InventoryInitializer initializer =
                    new InventoryInitializer(initData.InitDataInvariant.InventoryBuildingKit.ItemFactory);

            // The item factory above and this inventory factory come from the same inventory
            // building kit. The inventory is made with a NaturalWeaponParameterSetNull instance.
            CharInventory typicalInventory = this.initData.InitDataInvariant.InventoryBuildingKit
                .InventoryFactory.MakeInventory(new NaturalWeaponParameterSetNull());

            // Has to run after the inventory exists, because it receives that inventory to fill.
            // The same instance is then wrapped in the equipment data.
            initializer.InitializeInventory(typicalInventory, this.initData.TypicalInventoryData);

            return new MilitaryUnitEquipmentData(typicalInventory);
        }

        private NonAbilityStatFactory MakeNonAbilityStatFactory()
        {
            // Only the morale factory comes from the asset's own field. Fatigue, stance and
            // morale-loss-by-health all come from the invariant data, with fatigue wrapped in a
            // new FatigueFactory.
            return new NonAbilityStatFactory(
                this.initData.InitialMorale,
                    new FatigueFactory(this.initData.InitDataInvariant.FatigueSettings),
                    this.initData.InitDataInvariant.StanceSettings,
                    this.initData.InitDataInvariant.MoraleLossByHealth);
        }
    }
}
