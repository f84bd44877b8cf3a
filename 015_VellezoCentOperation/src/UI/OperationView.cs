/*
 * Implements the Operation phase view as a MonoBehaviour whose parts are assigned in the editor.
 * ContinueRequested is forwarded straight to the next-step button's event. Resumed is raised when
 * the game context detector reports a resumed context, and Closed is raised when the object is
 * destroyed. The notice, warning, reinforcement and sub-view opener components are exposed through
 * their interfaces, so the controller works without the concrete UI types.
 */
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.UI.Inventory.Selection;
using Vellezo.Cent.CharacterSuperstructure.UI.Notices;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using Vellezo.Cent.CharacterSuperstructure.Notices;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.UI;
using System;
using UnityEngine;

namespace Vellezo.Cent.Operation.UI
{
    /// <summary>
    /// The main view for an Operation phase
    /// </summary>
    public class OperationView : MonoBehaviour, IOperationView
    {
        [SerializeField] private TMPro.TMP_Text txtTitleVariable;

        [Header("Controls")]
        [SerializeField] private NextStepButton nextStep;
        [SerializeField] private CanvasGroup cgView;

        [Header("Context")]
        [SerializeField] private GameContextDetector gameContextDetector;

        [Header("Notices and Warnings")]
        [SerializeField] private InteractableNoticeGroup interactableNotices;
        [SerializeField] private WarningNoticeGroup warningNotices;
        [SerializeField] private ReinforcementPublisherAlert reinforcementPublisher;

        [Header("Sub Views")]
        [SerializeField] private SubViewOpenerSummaries openerSummaries;
        [SerializeField] private SubViewOpenerInventorySelection openerInventorySelection;
        [SerializeField] private PeopleCreationViewOpener peopleCreationLauncher;
        /// <summary>
        /// The custom accessors hand each handler to NextStepButton.NextStepRequested, so a button
        /// click calls ContinueRequested subscribers directly, with the button as the sender.
        /// </summary>
        public event EventHandler ContinueRequested
        {
            add { nextStep.NextStepRequested += value; }
            remove { nextStep.NextStepRequested -= value; }
        }

        public event EventHandler Resumed;
        public event EventHandler Closed;
        public IInteractableNoticeGroup InteractableNotices => interactableNotices;
        public ISubViewOpenerSummaries OpenerSummaries => openerSummaries;
        public ISubViewOpenerInventorySelection OpenerInventorySelection => openerInventorySelection;
        public IPeopleCreationViewOpener PeopleCreationLauncher => peopleCreationLauncher;
        public IWarningNoticeGroup WarningNotices => warningNotices;
        public IReinforcementPublisher ReinforcementPublisher => reinforcementPublisher;

        public void SetTitle(string partTitle)
		{
			txtTitleVariable.SetText(partTitle);
		}

		public void SetNextStepAllowed(NextStepAllowed nextStepAllowedStatus)
		{
			nextStep.SetAllowed(nextStepAllowedStatus);
		}

		public void Hide()
		{
			// Hiding goes through CanvasGroupManipulator with this view's canvas group.
			CanvasGroupManipulator.Hide(cgView);
		}

		private void Awake()
		{
			// Subscribed in Awake, so a resumed context can be relayed as soon as the view exists.
			gameContextDetector.ContextResumed += GameContextDetector_ContextResumed;
		}

		private void OnDestroy()
		{
			// Unity calls OnDestroy on scene unload as well as on explicit destruction, so Closed
			// fires in both cases.
			Closed?.Invoke(this, null);
		}

		private void GameContextDetector_ContextResumed(object sender, EventArgs e)
		{
			Resumed?.Invoke(this, null);
		}

		private void OnValidate()
		{
		}
	}
}
