/*
 * Shows one archived century at a time, chosen from a selector: its size counts, its attributes
 * and skills as text, and its people, with a close button. The selector is filled through
 * InitCenturySelector and reports a chosen century id through CenturySelected. The Display methods
 * then fill the panels for whatever century the caller passes. Attribute and skill sets go through
 * the serialized text converters before they reach their displays. Closing only raises
 * DestroyRequested; the GameObject is removed when Destroy is called.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    public class ArchivedCenturiesView : MonoBehaviour, IArchivedCenturiesView, IFadeoutDestroyable
    {
        [Header("Controls")]
        [SerializeField]
        private ArchivedCenturySelector centurySelector;
        [SerializeField]
        private Button btnClose;

        [Header("Stats Display")]
        [SerializeField]
        private ArchivedCenturySizeDisplay sizeDisplay;
        [SerializeField]
        private SimpleAttributesView attributesDisplay;
        [SerializeField]
        private SimpleCenturyExtendableSkillsView skillsDisplay;

        [Header("Century People")]
        [SerializeField]
        private ArchivedCenturyPeopleView peopleView;

        [Header("Stats helpers")]
        [SerializeField]
        private AttributesToText textConverterAttributes;
        [SerializeField]
        private SkillsToText textConverterSkills;

        [Header("SubView Openers")]
        [SerializeField]
        private SubViewOpenerFallenPeople openerFallenPeople;

        public event EventHandler DestroyRequested;
        /// <summary>
        /// Subscription is forwarded straight to the selector, so handlers receive the century's
        /// toggle as sender. A handler must be attached before InitCenturySelector to receive the
        /// first century, which is selected while the selector is populated.
        /// </summary>
        public event EventHandler<int> CenturySelected
        {
            add { centurySelector.CenturySelected += value; }
            remove { centurySelector.CenturySelected -= value; }
        }

        public IArchivedCenturyPeopleView PeopleView => peopleView;
        public ISubViewOpenerFallenPeople OpenerFallenPeople => openerFallenPeople;

        public void InitCenturySelector(IReadOnlyCollection<ArchivedCenturySelectionData> archivedCenturies)
        {
            centurySelector.PopulateSelector(archivedCenturies);
        }

        public void DisplaySize(CenturySizePlain size)
        {
            sizeDisplay.SetSize(size);
        }

        public void DisplayAttributes(IAttributeSet attributes)
        {
            var attributesText = textConverterAttributes.Convert(attributes);
            attributesDisplay.DisplayAttributes(attributesText);
        }

        /// <summary>
        /// General skills and century-specific skills are converted separately, then handed to the
        /// skills view together.
        /// </summary>
        public void DisplaySkills(ISkillSet skills, ICenturySkillSet centurySpecificSkills)
        {
            var skillsText = textConverterSkills.Convert(skills);
            var centuriesText = textConverterSkills.ConvertCentury(centurySpecificSkills);
            skillsDisplay.DisplaySkills(skillsText, centuriesText);
        }

        public void Destroy() => Destroy(gameObject);

        void Awake()
        {
            btnClose.onClick.AddListener(Close);
        }

        /// <summary>
        /// Raises DestroyRequested with null event data; the view stays in place until Destroy is
        /// called.
        /// </summary>
        void Close() => DestroyRequested?.Invoke(this, null);

        void OnValidate()
        {
        }
    }
}
