/*
 * Implements the dialogue stats view. Selection events and legionary labels go straight to the
 * entity selector, and the selected entity's stats are rendered on the panels. Displays that track
 * live data unload before loading, so only the latest sets are watched. Three listeners report
 * later changes to attributes, skills and century skills, and their handlers convert the new
 * values to text and refresh the matching panel. Health also toggles its canvas group, and
 * OnDestroy releases every display and listener.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Levelable;
using System;
using System.Collections.Generic;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities;

namespace Vellezo.Cent.DialogueSystemIntegration.StatsDisplay.UI
{
    /// <summary>
    /// The actual UI during dialogue that will show what is going on
    /// </summary>
    public class InDialogueStatsView : MonoBehaviour, IInDialogueStatsView
    {
        [Header("Selector")]
        [SerializeField]
        private EntitySelectionTab entitySelector;
        [Header("Stats Display")]
        [SerializeField]
        private SimpleAttributesView attributesDisplay;
        [SerializeField]
        private SimpleCenturyExtendableSkillsView skillsDisplay;
        /// <summary>
        /// Filled through ReadableValue.NumberToString; no listener updates it, so it changes only
        /// when DisplayThrowDefense is called again.
        /// </summary>
        [SerializeField]
        private TMPro.TMP_Text txtThrowDefense;
        [SerializeField]
        private MoraleDisplay moraleDisplay;
        [SerializeField]
        private FatigueDisplay fatigueDisplay;
        [SerializeField]
        private HealthDisplay healthDisplay;
        /// <summary>
        /// Wraps the health display so the whole block can be hidden by DeactivateHealth.
        /// </summary>
        [SerializeField]
        private CanvasGroup cgHealthDisplay;
        [SerializeField]
        private ReputationResumeAutoDisplay reputationDisplay;
        [Header("Stats helpers")]
        [SerializeField]
        private AttributesToText textConverterAttributes;
        [SerializeField]
        private SkillsToText textConverterSkills;
        [Header("Error handling")]
        [SerializeField]
        private CharacterNotFoundDisplayer characterNotFoundDisplayer;

        /// <summary>
        /// Created with the component and subscribed to once in Awake. The display methods change
        /// what they watch through Unload and Load without touching those subscriptions.
        /// </summary>
        private SkillSetListener skillsListener = new SkillSetListener();
        private CenturySkillSetListener centurySkillsListener = new CenturySkillSetListener();
        private AttributeSetListener attributesListener = new AttributeSetListener();

        /// <summary>
        /// General procedure
        /// * <see cref="CreateSelectableLegionaries"/>
        /// * <see cref="SetToStartSelection"/>
        /// * The rest basically depends on the selection made
        /// </summary>
        
        public event EventHandler PlayerSelected
        {
            // The view keeps no handlers of its own: adding or removing a handler goes directly to
            // the entity selector, which raises the selections.
            add => entitySelector.PlayerSelected += value;
            remove => entitySelector.PlayerSelected -= value;
        }
        public event EventHandler CenturySelected
        {
            add => entitySelector.CenturySelected += value;
            remove => entitySelector.CenturySelected -= value;
        }
        public event EventHandler<long> LegionarySelected
        {
            add => entitySelector.LegionarySelected += value;
            remove => entitySelector.LegionarySelected -= value;
        }
        /// <summary>
        /// Only forwards the labels; this view builds no entries itself.
        /// </summary>
        public void CreateSelectableLegionaries(IEnumerable<CharacterLabelData> legionaries) => entitySelector.InitLegionaries(legionaries);
        public void SetToStartSelection() => entitySelector.OnInitialOpening();

        public void DisplayAttributes(IAttributeSetLevelable attributesFull, IAttributeSet attributesEffective)
        {
            // Unload comes before Load so the listener drops the previous set. Its Changed handler
            // later republishes through PublishAttributes with the same conversion as here.
            attributesListener.Unload();
            attributesListener.Load(attributesFull, attributesEffective);

            PublishAttributes(attributesFull, attributesEffective);
        }

        public void DisplayLegionarySkills(ISkillSetLevelable skills)
        {
            skillsListener.Unload();
            skillsListener.Load(skills);

            // Legionary skills are shown without a century-specific part, through the
            // single-argument DisplaySkills.
            var textSkills = textConverterSkills.Convert(skills);
            skillsDisplay.DisplaySkills(textSkills);
        }

        public void DisplayCenturySkills(ISkillSetLevelable skills, ICenturySkillSetLevelable centurySpecificSkills)
        {
            // Both listeners are reset before loading, so a change in either the general or the
            // century-specific set refreshes its own half of the display.
            skillsListener.Unload();
            centurySkillsListener.Unload();
            skillsListener.Load(skills);
            centurySkillsListener.Load(centurySpecificSkills);

            var textSkills = textConverterSkills.Convert(skills);
            var textExtendedSkills = textConverterSkills.ConvertCentury(centurySpecificSkills);
            skillsDisplay.DisplaySkills(textSkills, textExtendedSkills);
        }

        public void DisplayThrowDefense(int throwDefense) => txtThrowDefense.SetText(ReadableValue.NumberToString(throwDefense), true);

        public void DisplayMorale(Morale morale)
        {
            moraleDisplay.UnloadMorale();
            moraleDisplay.LoadMorale(morale);
        }

        public void DisplayFatigue(Fatigue fatigue)
        {
            fatigueDisplay.UnloadFatigue();
            fatigueDisplay.LoadFatigue(fatigue);
        }

        /// <summary>
        /// The canvas group is shown before the new health is loaded. DeactivateHealth does the
        /// reverse, unloading and then hiding.
        /// </summary>
        public void DisplayHealth(IHealth health)
        {
            healthDisplay.UnloadHealth();

            CanvasGroupManipulator.Show(cgHealthDisplay);
            healthDisplay.LoadHealth(health);
        }

        public void DeactivateHealth()
        {
            healthDisplay.UnloadHealth();

            CanvasGroupManipulator.Hide(cgHealthDisplay);
        }

        /// <summary>
        /// Full reputation and valor only are alternative loads on the same display; HideReputation
        /// clears whatever was loaded.
        /// </summary>
        public void DisplayFullReputation(TraitSet traits, OpinionSet opinions) => reputationDisplay.LoadAll(traits, opinions);
        public void DisplayValorOnly(ILevelableWrapper valor) => reputationDisplay.LoadValorOnly(valor);
        public void HideReputation() => reputationDisplay.UnloadAll();

        public void DisplayCharacterNotFound() => characterNotFoundDisplayer.DisplayNotFoundMessage();
        /// <summary>
        /// Delegates to the selector's ForceRepeat; the view itself holds no record of what is
        /// selected.
        /// </summary>
        public void RefreshCurrentSelection() => entitySelector.ForceRepeat();


        #region mono
        void Awake()
        {
            // Subscribed once here; OnDestroy unloads the listeners rather than unsubscribing.
            attributesListener.Changed += AttributesListener_Changed;
            skillsListener.Changed += SkillsListener_Changed;
            centurySkillsListener.Changed += CenturySkillsListener_Changed;
        }

        void OnDestroy()
        {
            // Releases every loaded set so the displays and listeners stop following character
            // data once the view is gone.
            moraleDisplay.UnloadMorale();
            fatigueDisplay.UnloadFatigue();
            healthDisplay.UnloadHealth();
            reputationDisplay.UnloadAll();
            attributesListener.Unload();
            skillsListener.Unload();
            centurySkillsListener.Unload();
        }
        #endregion

        private void AttributesListener_Changed(object sender, (IAttributeSetLevelable attributesFull, IAttributeSet attributesEffective) currentAttributes)
        {
            PublishAttributes(currentAttributes.attributesFull, currentAttributes.attributesEffective);
        }

        /// <summary>
        /// Only the general skills text is refreshed; the century half is left as it is.
        /// </summary>
        private void SkillsListener_Changed(object sender, ISkillSetLevelable currentSkills)
        {
            var textSkills = textConverterSkills.Convert(currentSkills);
            skillsDisplay.RefreshTextSkills(textSkills);
        }

        private void CenturySkillsListener_Changed(object sender, ICenturySkillSetLevelable currentSkills)
        {
            var textSkills = textConverterSkills.ConvertCentury(currentSkills);
            skillsDisplay.RefreshTextCenturySkills(textSkills);
        }

        /// <summary>
        /// Takes both sets as IAttributeSet, so the levelable full set from DisplayAttributes or
        /// from the listener's tuple passes through the same text conversion.
        /// </summary>
        private void PublishAttributes(IAttributeSet attributesFull, IAttributeSet attributesEffective)
        {
            var textAttributes = textConverterAttributes.Convert(attributesFull, attributesEffective);
            attributesDisplay.DisplayAttributes(textAttributes);
        }



        void OnValidate()
        {
            // this only has anything to do if we need to subscribe from the editor for testing
        }
    }
}
