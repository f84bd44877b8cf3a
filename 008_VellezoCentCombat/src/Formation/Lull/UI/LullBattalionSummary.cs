/*
 * One side's panel on the lull screen. It shows the battalion name, current and maximum cohesion,
 * morale and fatigue, and collects recap messages for the rest, front, rotate, recompact,
 * encourage and individual encourage steps. The cohesion display stays live through the
 * battalion's CohesionChanged event until UnloadBattalion detaches it. The step-selection events
 * are not raised here; their accessors hand subscribers straight to the SelectableStepContainer.
 * LoadBattalion must come before UnloadBattalion, because Unload reads currentBattalion without a
 * null check and then clears it.
 */
using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull.UI
{
    public class LullBattalionSummary : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtFormationName;

        [SerializeField]
        private CurrentMaxDisplay cohesionDisplay;
        [SerializeField]
        private MoraleDisplay moraleDisplay;
        /// <summary>
        /// Receives the signed change of each cohesion update, so every change produces a popup.
        /// </summary>
        [SerializeField]
        private StatVariationPopupProducer cohesionPopupProducer;

        [SerializeField, Space(10)]
        private FatigueDisplay fatigueDisplay;

        [SerializeField, Space(10)]
        private StepRecap restRecap;
        [SerializeField]
        private StepRecap frontRecap;
        [SerializeField]
        private StepRecap rotateRecap;
        [SerializeField]
        private StepRecap recompactRecap;
        [SerializeField]
        private StepRecap encourageRecap;
        [SerializeField]
        private StepRecap encourageIndividualRecap;

        [SerializeField, Space(10)]
        private SelectableStepContainer selectableStepContainer;

        /// <summary>
        /// Set by LoadBattalion, read by the cohesion handler and UnloadBattalion, and null after
        /// unloading.
        /// </summary>
        private Battalion currentBattalion;

        /// <summary>
        /// The custom accessors forward the handler to the container, so it is invoked with the
        /// container as sender, not this summary. Subscribing affects whichever container is
        /// assigned in the inspector.
        /// </summary>
        public event EventHandler RecompactSelected
        {
            add { selectableStepContainer.RecompactSelected += value; }
            remove { selectableStepContainer.RecompactSelected -= value; }
        }
        public event EventHandler EncourageSelected
        {
            add { selectableStepContainer.EncourageSelected += value; }
            remove { selectableStepContainer.EncourageSelected -= value; }
        }
        public event EventHandler<IndividualEncouragementMark> IndividualEncourageSelected
        {
            add { selectableStepContainer.IndividualEncourageSelected += value; }
            remove { selectableStepContainer.IndividualEncourageSelected -= value; }
        }
        public event EventHandler IndividualEncourageRequested
        {
            add { selectableStepContainer.IndividualEncourageRequested += value; }
            remove { selectableStepContainer.IndividualEncourageRequested -= value; }
        }

        /// <summary>
        /// Call UnloadBattalion before loading another battalion; otherwise the earlier battalion
        /// stays subscribed and keeps driving this display.
        /// </summary>
        public void LoadBattalion(Battalion battalion)
        {
            currentBattalion = battalion;

            txtFormationName.text = battalion.Unit.GetUnitName();

            // Subscribing before the initial values are set means later changes update the
            // display; the initial state is pushed by hand just below.
            currentBattalion.BattalionStats.Cohesiveness.CohesionChanged += Cohesiveness_CohesionChanged;

            cohesionDisplay.SetMaxValue(currentBattalion.BattalionStats.Cohesiveness.MaxCohesion);
            cohesionDisplay.SetCurrentValue(currentBattalion.BattalionStats.Cohesiveness.Cohesion);

            // The morale and fatigue displays receive the unit's own objects, and UnloadBattalion
            // releases them.
            moraleDisplay.LoadMorale(battalion.Unit.Morale);
            fatigueDisplay.LoadFatigue(battalion.Unit.Fatigue);
        }

        public void UnloadBattalion()
        {
            // This must detach from the same battalion that was loaded, which is why the reference
            // is cleared only afterwards.
            currentBattalion.BattalionStats.Cohesiveness.CohesionChanged -= Cohesiveness_CohesionChanged;

            moraleDisplay.UnloadMorale();
            fatigueDisplay.UnloadFatigue();

            currentBattalion = null;
        }

        public void OpenIndividualEncourageSelection(IEnumerable<IndividualEncouragementMark> candidates)
        {
            selectableStepContainer.OpenIndividualEncourageSelection(candidates);
        }

        private void Cohesiveness_CohesionChanged(object sender, ValueChangeEventArgs<int> e)
        {
            // The current value is reread from the battalion instead of taken from the event args,
            // while the popup shows e.AllottedChange.
            cohesionDisplay.SetCurrentValue(currentBattalion.BattalionStats.Cohesiveness.Cohesion);
            cohesionPopupProducer.ProducePopup(e.AllottedChange);
        }

        /// <summary>
        /// Unlike the other Display methods, rest and front do not call Activate, so their recaps
        /// show only if they are already active.
        /// </summary>
        public void DisplayRest(string message)
        {
            restRecap.AddEntry(message);
        }
        public void DisplayFront(string message)
        {
            frontRecap.AddEntry(message);
        }
        /// <summary>
        /// Repeated calls append entries; nothing here clears earlier ones.
        /// </summary>
        public void DisplayRotate(IEnumerable<string> messages)
        {
            rotateRecap.Activate(true);
            rotateRecap.AddEntries(messages);
        }
        public void DisplayRecompact(IEnumerable<string> messages)
        {
            recompactRecap.Activate(true);
            recompactRecap.AddEntries(messages);
        }
        public void DisplayEncourage(IEnumerable<string> messages)
        {
            encourageRecap.Activate(true);
            encourageRecap.AddEntries(messages);
        }
        public void DisplayEncourageIndividual(IEnumerable<string> messages)
        {
            encourageIndividualRecap.Activate(true);
            encourageIndividualRecap.AddEntries(messages);
        }

        /// <summary>
        /// The collection only decides which buttons are interactable; the container is shown in
        /// every case.
        /// </summary>
        public void ShowSelectableContainer(ICollection<LullSelectableStep> availableSteps)
        {
            selectableStepContainer.Activate(availableSteps);
        }

        private void OnValidate()
        {

        }
    }
}
