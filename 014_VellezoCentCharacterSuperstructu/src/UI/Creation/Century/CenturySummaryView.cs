/*
 * Summary screen for a newly built century: it shows its size, affiliation, attributes and six
 * skills. Open empties the skills container before showing the canvas. Each skill call after that
 * instantiates one new CenturySkillDisplay row, so rows appear in the order the skill methods are
 * called. Calling the same method twice adds two rows. Skill names come from AbilityNameRetriever
 * using a short skill id, and attributes are turned into text by a converter before they are
 * displayed.
 */
using UnityEngine;
using TMPro;

using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.CharacterSuperstructure.Creation;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century
{
    public class CenturySummaryView : MonoBehaviour, ICenturySummaryView
    {
        [Header("Prefabs")]
        [SerializeField]
        private CenturySkillDisplay skillPrefab;

        [Header("Texts")]
        [SerializeField]
        private TMP_Text txtCenturySize;
        [SerializeField]
        private CenturyAffiliationDisplay centuryAffiliation;

        [Header("Containers")]
        [SerializeField]
        private SimpleAttributesView attributesDisplay;
        [SerializeField]
        private ContainerTransform skillsContainer;

        [Header("Name retrievers and converters")]
        [SerializeField]
        private AbilityNameRetriever abilityNameRetriever;
        [SerializeField]
        private AttributesToText textConverterAttributes;
        [Space(10)]
        [SerializeField]
        [Tooltip("The root element of this view")]
        private Canvas viewContainer;
        [SerializeField]
        private CreationNavigator navigator;

        public ICreationNavigator Navigator => navigator;

        public void DisplaySize(int size)
        {
            // The size is formatted through ReadableValue rather than int.ToString.
            txtCenturySize.SetText(ReadableValue.NumberToString(size), true);
        }
        public void DisplayAffiliation(string cohort, string legion)
        {
            centuryAffiliation.DisplayAffiliation(cohort, legion);
        }
        public void DisplayAttributes(IAttributeSet attributes)
        {
            // SimpleAttributesView takes already formatted text, so the raw set is converted
            // first.
            TextAttributeSet attributesForDisplay = textConverterAttributes.Convert(attributes);
            attributesDisplay.DisplayAttributes(attributesForDisplay);
        }
        /// <summary>
        /// Only the three-letter id differs between these six methods; the translated name is
        /// looked up from it in DisplaySkill.
        /// </summary>
        public void DisplaySword(int initial, int potential, string description)
        {
            DisplaySkill("SWD", description, initial, potential);
        }
        public void DisplayShield(int initial, int potential, string description)
        {
            DisplaySkill("SHD", description, initial, potential);
        }
        public void DisplayJavelin(int initial, int potential, string description)
        {
            DisplaySkill("JAV", description, initial, potential);
        }
        public void DisplayDiscipline(int initial, int potential, string description)
        { 
            DisplaySkill("DSP", description, initial, potential);
        }
        public void DisplayEngineering(int initial, int potential, string description)
        {
            DisplaySkill("ENG", description, initial, potential);
        }
        public void DisplayArtillery(int initial, int potential, string description)
        {
            DisplaySkill("ART", description, initial, potential);
        }

        public void Close()
        {
            // Close only hides the root canvas; skill rows stay in the container until the next
            // Open clears them.
            viewContainer.gameObject.SetActive(false);
        }

        public void Open()
        {
            // Clearing before showing keeps a reopened summary from stacking a second set of skill
            // rows on top of the first.
            skillsContainer.ClearContainer();
            viewContainer.gameObject.SetActive(true);
        }

        private void DisplaySkill(string skillId, string initialDescription, int initial, int potential)
        {
            // Each call makes a fresh row parented under the container; existing rows are never
            // reused or updated.
            CenturySkillDisplay newSkill = Instantiate(skillPrefab, skillsContainer.Transform);
            newSkill.SetSkillValues(abilityNameRetriever.GetTranslatedName(skillId), initial, potential);
            newSkill.SetDescription(initialDescription);
        }

        private void OnValidate()
        {

        }
    }
}
