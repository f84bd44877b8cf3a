/*
 * Bundles what is needed before a character exists: an id maker, an inventory builder, the
 * non-ability stat factory, the type factory and the avatar. Instances come from
 * CharacterInitializerFactory. This class only holds these references and calls none of them. The
 * player-unit flag is its one mutable value; it starts false, so callers must set it when the
 * character is meant for the player unit.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.TypeFactories;
using UnityEngine;

namespace Vellezo.Cent.Characters {
    public class CharacterInitializer {

        private readonly ICharacterIdMaker idMaker;

        private readonly IInventoryBuilder inventoryBuilder;


        // ====== Character NON-ABILITY Factories (basic) =====
        private readonly NonAbilityStatFactory nonAbilityStatFactory;

        private readonly ICharacterTypeFactory characterTypeFactory;

        // ========= Character COSMETICS - Appearance =========
        private readonly Sprite avatar;

        /// <summary>
        /// Mutable and false by default, unlike the readonly builders above.
        /// </summary>
        private bool belongsToPlayerUnit;


        public CharacterInitializer(ICharacterIdMaker idMaker, 
                                           IInventoryBuilder inventoryBuilder,
                                           NonAbilityStatFactory nonAbilityStatFactory,
                                           ICharacterTypeFactory characterTypeFactory,
                                           Sprite avatar) {
            this.idMaker = idMaker;
            this.inventoryBuilder = inventoryBuilder;
            this.nonAbilityStatFactory = nonAbilityStatFactory;
            this.characterTypeFactory = characterTypeFactory;
            this.avatar = avatar;
            belongsToPlayerUnit = false;
        }


        public ICharacterIdMaker IdMaker => idMaker;


        public IInventoryBuilder InventoryBuilder => inventoryBuilder;


        public NonAbilityStatFactory NonAbilityStatFactory => nonAbilityStatFactory;


        public ICharacterTypeFactory CharacterTypeFactory => characterTypeFactory;


        public Sprite Avatar => avatar;


        public bool BelongsToPlayerUnit {
            get => belongsToPlayerUnit;
            set => belongsToPlayerUnit = value;
        }
    }
}
