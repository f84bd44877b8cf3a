/*
 * Rank authored in the inspector for one year of a previous career. It holds an id, a localized
 * name and description, an optional prerequisite rank, minimum requirements and the modifiers it
 * grants. All properties are read-only views over the serialized fields.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    [CreateAssetMenu(fileName = "Year N Rank", menuName = "Cent/Creation/Player/Previous Rank")]
    public class PreviousCareerRank : ScriptableObject, IPreviousCareerRank
    {
        [SerializeField]
        private string id;
        [SerializeField]
        private LocalizableText rankName;
        [SerializeField]
        private LocalizableText description;

        [Header("Requirements")]
        [Space(10)]
        [SerializeField]
        [Tooltip("Previously held rank required to access this one, if present. If none is selected, there are no requirements of this kind")]
        private PreviousCareerRank prevServiceRequirement;
        [SerializeField]
        private RequirementSet requirements;

        [Header("Modifiers")]
        [SerializeField]
        private ModifierSet modifiers;

        public string Id => id;

        public string RankName => rankName.GetLocalizedText();

        public string Description => description.GetLocalizedText();

        public PreviousCareerRank PrevServiceRequirement => prevServiceRequirement;

        public RequirementSet Requirements => requirements;

        public ModifierSet Modifiers => modifiers;

        void OnValidate()
        {
        }
    }
}
