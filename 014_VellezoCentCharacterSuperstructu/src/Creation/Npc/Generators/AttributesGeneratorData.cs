/*
 * Unity asset that stores one ValueGeneratorData reference per attribute for generating non-player
 * attributes. The references are set in the inspector and exposed through read-only properties.
 * Any slot left unassigned stays null, so ValueGeneratorFactory hands back its null generator, and
 * that attribute gets the average value for every element.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    /// <summary>
    /// Lets designers create instances of this asset from the editor's Create menu.
    /// </summary>
    [CreateAssetMenu(fileName = "Attributes Generator", menuName = "Cent/Creation/NonPlayer/Attributes Generator")]
    public class AttributesGeneratorData : ScriptableObject, IAttributesGeneratorData
    {
        /// <summary>
        /// Each field is serialized so it can be assigned in the inspector; null means "no spread,
        /// use the average".
        /// </summary>
        [SerializeField]
        private ValueGeneratorData strengthGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData constitutionGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData enduranceGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData quicknessGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData coordinationGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData charismaGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData intellectGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData awarenessGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData braveryGeneratorData = null;

        /// <summary>
        /// Getters only, so the configuration can be changed only through the serialized asset.
        /// </summary>
        public ValueGeneratorData StrengthGeneratorData => strengthGeneratorData;
        public ValueGeneratorData ConstitutionGeneratorData => constitutionGeneratorData;
        public ValueGeneratorData EnduranceGeneratorData => enduranceGeneratorData;
        public ValueGeneratorData QuicknessGeneratorData => quicknessGeneratorData;
        public ValueGeneratorData CoordinationGeneratorData => coordinationGeneratorData;
        public ValueGeneratorData CharismaGeneratorData => charismaGeneratorData;
        public ValueGeneratorData IntellectGeneratorData => intellectGeneratorData;
        public ValueGeneratorData AwarenessGeneratorData => awarenessGeneratorData;
        public ValueGeneratorData BraveryGeneratorData => braveryGeneratorData;
    }
}
