/*
 * Read-only bundle for character setup: invariant data, inventory data, initial morale factory,
 * type factory and avatar.
 */
using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.TypeFactories;

namespace Vellezo.Cent.Characters {
    public interface ICharacterInitData {
        CharacterInitDataInvariant InitDataInvariant { get; }
		IInventoryInitData InventoryData { get; }
		MoraleFactory InitialMorale { get; }
		CharacterTypeFactoryAbstract CharacterTypeFactory { get; }
		Sprite Avatar { get; }
    }
}
