/*
 * Describes how NPCs in a formation are produced. It holds alteration data for generation, a
 * localized name and description, and a Sprite avatar. It also holds fatigue, stance and
 * health-based morale loss settings, an inventory building kit and a character type factory.
 * ICenturyInitData and INpcFormationInitData both use this type.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.TypeFactories;
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public interface INpcProductionInFormationData
    {
        INpcAlteratingData AlteratingData { get; }
        LocalizableText NpcName { get; }
        LocalizableText Description { get; }
        Sprite Avatar { get; }

        IFatigueConfiguration FatigueSettings { get; }

        IStanceConfiguration StanceSettings { get; }

        IMoraleLossByHealth MoraleLossByHealth { get; }

        InventoryBuildingKit InventoryBuildingKit { get; }

        ICharacterTypeFactory TypeFactory { get; }
    }
}
