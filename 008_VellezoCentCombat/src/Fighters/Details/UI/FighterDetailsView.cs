/*
 * Unity panel that shows one fighter's details. Each Display method hands its data to a serialized
 * child display, and attributes are first converted to text. InitPositionTracker must be called
 * before DisplayPerformance, which orders the per-opponent performances by each opponent's
 * position. The close button, hooked up in Awake, disables itself, unloads the morale, fatigue and
 * effects displays, and raises DestroyRequested. The panel is only removed when something then
 * calls Destroy.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Combat.UI;
using Vellezo.Cent.Combat.UI.Effects;
using Vellezo.Cent.Common.UI.Fading;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using CharEquipmentDisplay = Vellezo.Cent.Characters.UI.Inventory.EquipmentDisplay;

namespace Vellezo.Cent.Combat.Fighters.Details.UI
{
    public class FighterDetailsView : MonoBehaviour, IFighterDetailsView, IFadeoutDestroyable
    {
        [SerializeField] private TMP_Text txtFighterName;

        [Header("Stats")]
        [SerializeField] private AttributesToText attributesTextConverter;
        [SerializeField] private SimpleAttributesView attributesDisplay;
        [SerializeField] private MeleeSkillsView skillsDisplay;
        [SerializeField] private Characters.UI.NonAbilities.MoraleDisplay moraleDisplay;
        [SerializeField] private Characters.UI.NonAbilities.FatigueDisplay fatigueDisplay;

        [Header("Performance")]
        [SerializeField] private PerformanceInCombatDisplay performanceDisplay;

        [Header("Equipment")]
        [SerializeField] private CharEquipmentDisplay equipmentDisplay;

        [Header("Effects")]
        [SerializeField] private EffectsDisplay effectsDisplay;

        [Header("Controls")]
        [SerializeField] private Button btnClose;

        /// <summary>
        /// Set only through InitPositionTracker. DisplayPerformance dereferences it, so it has to
        /// be set first.
        /// </summary>
        private FighterPositionTracker positionTracker;

        public event EventHandler DestroyRequested;

        public void InitPositionTracker(FighterPositionTracker positionTracker)
        {
            this.positionTracker = positionTracker;
        }

        public void DisplayName(string fighterName)
        {
            txtFighterName.SetText(fighterName);
        }

        public void DisplayAttributes(IAttributeSet fullAttributes, IAttributeSet effectiveAttributes)
        {
            // The full and effective attribute sets are converted together, so the text can
            // reflect both before it is displayed.
            TextAttributeSet txtAttributes = attributesTextConverter.Convert(fullAttributes, effectiveAttributes);
            attributesDisplay.DisplayAttributes(txtAttributes);
        }

        public void DisplayCombatSkills(MeleeSkillSetByEq meleeSkills)
        {
            skillsDisplay.DisplaySkills(meleeSkills);
        }

        public void DisplayMorale(Morale morale)
        {
            moraleDisplay.LoadMorale(morale);
        }

        public void DisplayFatigue(Fatigue fatigue)
        {
            fatigueDisplay.LoadFatigue(fatigue);
        }

        public void DisplayEquipment(CharInventory inventory)
        {
            equipmentDisplay.DisplayEquipment(inventory);
        }

        public void DisplayPerformance(IReadOnlyCollection<IndividualPerformance> fighterPerformancePairs)
        {
            var orderedPerformancePairs = new List<IndividualPerformance>();
            // OrderBy is a stable sort, so performances against opponents at the same position
            // keep their incoming order. The sorted pairs are copied into a List for the display.
            foreach (IndividualPerformance pPair in fighterPerformancePairs.OrderBy(pp => positionTracker.GetPosition(pp.Opponent.Character)))
            {
                orderedPerformancePairs.Add(pPair);
            }

            performanceDisplay.DisplayPerformance(orderedPerformancePairs);
        }

        public void DisplayEffects(EffectsTrackerIndividual effectsTracker)
        {
            effectsDisplay.LoadEffectsTracker(effectsTracker);
        }

        /// <summary>
        /// Destroys the whole GameObject, not only this component. Unity carries out the
        /// destruction after the current frame's update.
        /// </summary>
        public void Destroy()
        {
            Destroy(gameObject);
        }

        private void Awake()
        {
            // Registered once in Awake, and the listener stays for the object's lifetime.
            btnClose.onClick.AddListener(Close);
        }

        private void Close()
        {
            // Disabling the button first stops a second click from unloading again and raising
            // DestroyRequested twice.
            btnClose.interactable = false;
            // Only morale, fatigue and effects were loaded into their displays, so only these
            // three are unloaded. This happens before listeners are told to destroy the panel.
            moraleDisplay.UnloadMorale();
            fatigueDisplay.UnloadFatigue();
            effectsDisplay.UnloadEffectsTracker();
            DestroyRequested?.Invoke(this, null);
        }

        private void OnValidate()
        {

        }

    }
}
