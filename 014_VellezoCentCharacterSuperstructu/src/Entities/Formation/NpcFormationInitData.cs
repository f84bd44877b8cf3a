/*
 * Unity asset, created from the Cent creation menu, that describes an NPC formation as edited in
 * the inspector. It holds a localizable name and description, typical attribute and skill assets,
 * the military unit init data, and the data used to produce NPCs in the formation. The NPC
 * production data is exposed through its INpcProductionInFormationData interface, while the other
 * fields are returned as their concrete types. The class offers getters only.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using UnityEngine;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    [CreateAssetMenu(fileName = "Formation Init", menuName = "Cent/Creation/Init Data/Npc Formation")]
    public class NpcFormationInitData : ScriptableObject, INpcFormationInitData
    {
        // Names
        [SerializeField]
        private LocalizableText formationName;

        [SerializeField]
        private LocalizableText description;

        [SerializeField]
        private AttributeSetPlainSO typicalAttributes;

        [SerializeField]
        private SkillSetPlainSO typicalSkills;

        [SerializeField]
        private MilitaryUnitInitData unitInitData;

        [Header("NPCs")]
        [SerializeField]
        [Tooltip("Information to produce NPCs in this formation")]
        private NpcProductionInFormationData npcProductionData;

        // getters

        public LocalizableText FormationName => this.formationName;

        public LocalizableText Description => this.description;

        public AttributeSetPlainSO TypicalAttributes => this.typicalAttributes;

        public SkillSetPlainSO TypicalSkills => this.typicalSkills;

        public MilitaryUnitInitData UnitInitData => this.unitInitData;

        public INpcProductionInFormationData NpcProductionData => this.npcProductionData;

        private void OnValidate()
        {
        }
    }
}
