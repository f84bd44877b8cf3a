/*
 * Initial data for a military unit: invariant character data, typical inventory data, a
 * MoraleFactory for starting morale, and a Unity Sprite used as its portrayal.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public interface IMilitaryUnitInitData
    {
        CharacterInitDataInvariant InitDataInvariant { get; }

        IInventoryInitData TypicalInventoryData { get; }

        MoraleFactory InitialMorale { get; }

        Sprite Portrayal { get; }
    }
}
