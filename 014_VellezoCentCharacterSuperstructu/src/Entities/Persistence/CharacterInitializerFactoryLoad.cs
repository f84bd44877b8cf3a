/*
 * Supplies a CharacterInitializer for a character restored from saved data. The constructor stores
 * the saved id, the morale, fatigue and health records, the avatar, the inventory builder and the
 * invariant settings. MakeInitializer combines them. The id is passed through
 * CharacterIdMakerStatic. Morale, fatigue and health come from record-based factories fed by the
 * saved records. Fatigue also takes the invariant fatigue settings, and stance settings and morale
 * loss by health are taken from the invariant data.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.TypeFactories;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence
{
    public class CharacterInitializerFactoryLoad : ICharacterInitializerFactory
    {
        private long characterId;
        private CharacterInitDataInvariant initDataInvariant;
        private ICharacterTypeFactory characterTypeFactory;

        private MoraleRecord savedMorale;
        private FatigueRecord savedFatigue;
        private HealthRecord savedHealth;
        private Sprite avatar;
        private IInventoryBuilder inventoryBuilder;
        public CharacterInitializerFactoryLoad(long characterId, CharacterInitDataInvariant initDataInvariant, ICharacterTypeFactory characterTypeFactory,
            MoraleRecord savedMorale, FatigueRecord savedFatigue, HealthRecord savedHealth,
            Sprite avatar, IInventoryBuilder inventoryBuilder)
        {
            this.characterId = characterId;
            this.initDataInvariant = initDataInvariant;
            this.characterTypeFactory = characterTypeFactory;

            this.savedMorale = savedMorale;
            this.savedFatigue = savedFatigue;
            this.savedHealth = savedHealth;
            this.avatar = avatar;

            this.inventoryBuilder = inventoryBuilder;
        }

        /// <summary>
        /// Each call builds a new stat factory and a new initializer from the same stored records.
        /// The avatar and inventory builder instances are passed unchanged every time.
        /// </summary>
        public CharacterInitializer MakeInitializer()
        {
            var nonAbilityStatFactory = MakeNonAbilityStatFactory();
            return new CharacterInitializer(
                new CharacterIdMakerStatic(characterId), inventoryBuilder, nonAbilityStatFactory,
                characterTypeFactory, avatar);
        }

        /// <summary>
        /// Morale is built from the saved record alone, while fatigue combines the invariant
        /// fatigue settings with the saved record.
        /// </summary>
        private NonAbilityStatFactory MakeNonAbilityStatFactory()
        {
            var moraleFactory = new MoraleFactoryRecord(savedMorale);
            IFatigueFactory fatigueFactory = new FatigueFactoryRecord(initDataInvariant.FatigueSettings, savedFatigue);
            var nonAbilitiesFactory = new NonAbilityStatFactory(moraleFactory, fatigueFactory,
                initDataInvariant.StanceSettings, initDataInvariant.MoraleLossByHealth);
            // The health factory is attached through a setter after construction, before the
            // factory is returned, so callers always receive it with health already set.
            nonAbilitiesFactory.SetHealthFactory(new HealthFactoryRecord(savedHealth));
            return nonAbilitiesFactory;
        }
    }
}
