/*
 * Bundles what MilitaryUnitInitializerFactory produces for a unit: the typical equipment, a
 * factory for non-ability stats built from morale and fatigue factories, and a portrait. All three
 * are fixed at construction and only read back.
 */
using Vellezo.Cent.Characters.NonAbilities;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class MilitaryUnitInitializer
    {
        private readonly NonAbilityStatFactory nonAbilityStatFactory;
        private readonly MilitaryUnitEquipmentData equipment;
        private readonly Sprite portrayal;

        public MilitaryUnitInitializer(MilitaryUnitEquipmentData equipment,
            NonAbilityStatFactory nonAbilityStatFactory, Sprite portrayal)
        {
            this.nonAbilityStatFactory = nonAbilityStatFactory;
            this.equipment = equipment;
            this.portrayal = portrayal;
        }

        public NonAbilityStatFactory NonAbilityStatFactory => this.nonAbilityStatFactory;

        public MilitaryUnitEquipmentData Equipment => this.equipment;

        public Sprite Portrayal => this.portrayal;
    }
}
