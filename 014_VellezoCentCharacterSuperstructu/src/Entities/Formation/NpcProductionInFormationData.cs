/*
 * Unity asset holding what is needed to produce NPCs within a formation: a name, a description,
 * invariant character data, a character type factory, alterating data and an avatar. The inventory
 * kit, fatigue, stance and morale-loss settings are not stored here. They are read through the
 * invariant data. The type factory is stored as CharacterTypeFactoryAbstract but exposed only as
 * ICharacterTypeFactory.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.TypeFactories;
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    [CreateAssetMenu(fileName = "Npc Production Formation", menuName = "Cent/Creation/NonPlayer/Npc Production In Formation")]
    public class NpcProductionInFormationData : ScriptableObject, INpcProductionInFormationData
    {
        [SerializeField]
        private LocalizableText npcName;

        [SerializeField]
        private LocalizableText description;

        [Space(height: 10)]
        [SerializeField]
        private CharacterInitDataInvariant invariantData;

        // allows using a different creation logic than the original type
        [SerializeField]
        private CharacterTypeFactoryAbstract typeFactory;

        [Space(height: 10)]
        [SerializeField]
        private NpcAlteratingData alteratingData;

        [Space(height: 10)]
        [SerializeField]
        private Sprite avatar;

        // getters

        public LocalizableText NpcName => this.npcName;

        public LocalizableText Description => this.description;

        /// <summary>
        /// These four getters read through the invariant data on every access, so they return its
        /// current values rather than a copy taken earlier.
        /// </summary>
        public InventoryBuildingKit InventoryBuildingKit => this.invariantData.InventoryBuildingKit;

        public IFatigueConfiguration FatigueSettings => this.invariantData.FatigueSettings;

        public IStanceConfiguration StanceSettings => this.invariantData.StanceSettings;

        public IMoraleLossByHealth MoraleLossByHealth => this.invariantData.MoraleLossByHealth;

        public ICharacterTypeFactory TypeFactory => this.typeFactory;

        public INpcAlteratingData AlteratingData => this.alteratingData;

        public Sprite Avatar => this.avatar;

        private void OnValidate()
        {
        }
    }
}
