/*
 * Builds a MilitaryUnitInitializer from saved data. MakeInitializer builds equipment from the
 * inventory builder and a non-ability stat factory whose morale and fatigue factories are seeded
 * from the saved records. It then pairs both with the stored portrayal. Fixed settings for
 * fatigue, stance and morale loss by health come from the shared invariant init data, not from the
 * save.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation
{
    public class MilitaryUnitInitializerFactoryLoad : IMilitaryUnitInitializerFactory
    {
        /// <summary>
        /// Source of settings that are the same for every saved unit.
        /// </summary>
        private CharacterInitDataInvariant initDataInvariant;

        private MoraleRecord savedMorale;
        private FatigueRecord savedFatigue;
        private Sprite portrayal;
        private IInventoryBuilder inventoryBuilder;

        public MilitaryUnitInitializerFactoryLoad(CharacterInitDataInvariant initDataInvariant,
            MoraleRecord savedMorale, FatigueRecord savedFatigue,
            Sprite portrayal, IInventoryBuilder inventoryBuilder)
        {
            this.initDataInvariant = initDataInvariant;

            this.savedMorale = savedMorale;
            this.savedFatigue = savedFatigue;
            this.portrayal = portrayal;
            this.inventoryBuilder = inventoryBuilder;
        }

        /// <summary>
        /// Each call asks the inventory builder again and creates new morale and fatigue factories
        /// from the same saved records.
        /// </summary>
        public MilitaryUnitInitializer MakeInitializer()
        {
            var equipment = MakeEquipment();
            var nonAbilityStatFactory = MakeNonAbilityStatFactory();

            return new MilitaryUnitInitializer(equipment, nonAbilityStatFactory, portrayal);
        }

        private MilitaryUnitEquipmentData MakeEquipment()
        {
            var inventory = inventoryBuilder.MakeInventory();

            return new MilitaryUnitEquipmentData(inventory);
        }

        private NonAbilityStatFactory MakeNonAbilityStatFactory()
        {
            // Morale is restored from the saved record alone.
            IMoraleFactory moraleFactory = new MoraleFactoryRecord(savedMorale);

            // Fatigue needs both the invariant settings and the saved record.
            IFatigueFactory fatigueFactory = new FatigueFactoryRecord(initDataInvariant.FatigueSettings, savedFatigue);

            return new NonAbilityStatFactory(moraleFactory, fatigueFactory,
                initDataInvariant.StanceSettings, initDataInvariant.MoraleLossByHealth);
        }
    }
}
