/*
 * Unity view behind ICampView for the camp phase. It raises user intents as events, some forwarded
 * straight from child components, and exposes its sub-view openers and notice groups so a
 * controller can drive them. Awake hides the report panels, the mini-happening display and the
 * end-camp button; the controller then feeds the view its title, turns, activities and reports.
 * ArrangeTurnsFinished switches the screen to its end state, and OnDestroy unhooks the context
 * detector and raises Closed.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using Vellezo.Cent.CharacterSuperstructure.Notices;
using Vellezo.Cent.Camp.Happenings.Mini;
using Vellezo.Cent.Camp.Happenings.Mini.UI;
using Vellezo.Cent.Camp.Reports;
using Vellezo.Cent.Camp.Reports.UI;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Reckoning;
using Vellezo.Cent.Camp.Training.Reckoning.UI;
using Vellezo.Cent.Camp.Training.UI;
using Vellezo.Cent.Camp.Trading;
using Vellezo.Cent.Camp.Trading.UI;
using Vellezo.Cent.Camp.Turns;
using Vellezo.Cent.Camp.Turns.UI;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.UI.Inventory.Selection;
using Vellezo.Cent.CharacterSuperstructure.UI.Notices;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.UI 
{
	public class CampView : MonoBehaviour, ICampView
	{
		#region Events
		/// <summary>
		/// Subscriptions are passed straight through to the next-turn button, so handlers receive
		/// that button as sender. The serialized field must be assigned before anyone subscribes.
		/// </summary>
		public event EventHandler NextTurnRequested
		{
			add
			{
				nextTurn.NextTurnRequested += value;
			}
			remove
			{
				nextTurn.NextTurnRequested -= value;
			}
		}
		public event EventHandler Resumed;
		/// <summary>
		/// Forwarded in the same way to the transition publisher's PublishingCompleted event.
		/// </summary>
		public event EventHandler StatChangesPublished
		{
			add
			{
				turnTransitionPublisher.PublishingCompleted += value;
			}
			remove
			{
				turnTransitionPublisher.PublishingCompleted -= value;
			}
		}

		public event EventHandler EndCampRequested;
		public event EventHandler Closed;
		#endregion

		#region Sub View Openers
		/// <summary>
		/// Concrete serialized components are exposed through interfaces, so consumers see only the
		/// sub-view contracts.
		/// </summary>
		public IInteractableNoticeGroup InteractableNotices
		{ get { return interactableNotices;} }
		public IWarningNoticeGroup WarningNotices
		{ get { return warningNotices; } }
		public IReinforcementPublisher ReinforcementPublisher
		{ get { return reinforcementPublisher; } }

		public ISubViewOpenerTrainingMain OpenerTraining
		{ get { return openerTraining; } }
		public ISubViewOpenerSummaries OpenerSummaries
		{ get { return openerSummaries; } }
		public ISubViewOpenerInventorySelection OpenerInventorySelection
		{ get { return openerInventorySelection; } }
		public ISubViewOpenerActivitiesStatus OpenerActivityStatus
		{ get { return openerActivityStatus; } }
		public ISubViewOpenerTrading OpenerTrading
		{ get { return openerTrading;} }
		public IActivitiesReckoningView ViewReckoningPrefab
		{ get { return viewReckoningPrefab; } }
		public IPeopleCreationViewOpener PeopleCreationLauncher
		{ get { return peopleCreationLauncher; } }
		#endregion

		public void SetTitle(string partTitle)
		{
			txtTitleVariable.SetText(partTitle, true);
		}

		/// <summary>
		/// Shows the current turn first, then sets the maximum turn count on the display.
		/// </summary>
		public void InitTurns(int currentTurn, int maxTurn)
		{
			RefreshTurn(currentTurn);
			turnDisplay.InitMaxDuration(maxTurn);
		}
		public void RefreshTurn(int currentTurn)
		{
			turnDisplay.UpdateCurrentTurn(currentTurn);
		}

		public void SetNextTurnAllowed(NextTurnAllowed nextTurnAllowedStatus)
		{
			nextTurn.SetAllowed(nextTurnAllowedStatus);
		}
		
		/// <summary>
		/// Blocks the screen with the curtain until EndTurnTransition retracts it.
		/// </summary>
		public void StartTurnTransition()
		{
			turnTransitionCurtain.LaunchBlock();
		}
		public void EndTurnTransition()
		{
			turnTransitionCurtain.RetractBlock(false);
		}

		/// <summary>
		/// Converts the report to text, shows or hides the stability panel from the report's flag,
		/// clears the previous log, then runs publishing as a coroutine on this view. Unity stops
		/// that coroutine if this object is destroyed or deactivated. Completion reaches
		/// StatChangesPublished subscribers through the publisher.
		/// </summary>
		public void PublishStatChanges(TurnTransitionReport report)
		{
			TurnTransitionReportText reportText = turnReportInterpreter.InterpretReports(report);

			if(report.TurnStabilityApplied) CanvasGroupManipulator.Show(cgStabilityApplied);
			else CanvasGroupManipulator.Hide(cgStabilityApplied);

			turnTransitionPublisher.ClearLog();
			StartCoroutine(turnTransitionPublisher.Publish(reportText));
		}

		public void PublishMiniHappenings(IReadOnlyCollection<MiniHappeningOutput> output)
		{
			miniHappeningDisplay.DisplayOutput(output);
		}
		
		public void PublishActivities(ActivitiesDisplayInfo activitiesInfo)
		{
			activitiesView.ShowAdministration(activitiesInfo.Administration);
			activitiesView.ShowNurturing(activitiesInfo.Nurturing);
			activitiesView.ShowDuties(activitiesInfo.OtherDuties);
			activitiesView.ShowEducation(activitiesInfo.EducationInfo);
		}

		/// <summary>
		/// End state once all turns are done: the training and trading openers stop being operable,
		/// the turn counter and next-turn button disappear, and the end-camp button hidden in Awake
		/// becomes visible.
		/// </summary>
		public void ArrangeTurnsFinished()
		{
			openerTraining.SetOperable(false);
			openerTrading.SetOperable(false);
			turnDisplay.Hide();
			nextTurn.HideButton();

			btnEndCamp.gameObject.SetActive(true);
		}

		/// <summary>
		/// Closes the activities panel and creates a new instance of the reckoning prefab on every
		/// call; the caller receives that instance and is responsible for it.
		/// </summary>
		public IActivitiesReckoningView OpenActivitiesReckoning()
		{
			activitiesView.Close();
			return Instantiate(viewReckoningPrefab);
		}
		
		#region Unity Callbacks
		[Header("Reports")]
		[SerializeField]
		private TMP_Text txtTitleVariable;
		[SerializeField]
		private TurnDisplay turnDisplay;
		[SerializeField]
		private TurnTransitionReportInterpreter turnReportInterpreter;
		[SerializeField]
		private TurnTransitionPublisher turnTransitionPublisher;
		[SerializeField, Tooltip("The panel or icon informing the user that Morale Stability has just been applied")]
		private CanvasGroup cgStabilityApplied;

		[Header("Mini-happenings")]
		[SerializeField]
		private MiniHappeningsDisplay miniHappeningDisplay;

		[Header("Notices and warnings")]
		[SerializeField]
		private InteractableNoticeGroup interactableNotices;
		[SerializeField]
		private WarningNoticeGroup warningNotices;
		[SerializeField]
		private ReinforcementPublisherAlert reinforcementPublisher;

		[Header("Status of Activities")]
		[SerializeField]
		private ActivitiesStatusView activitiesView;

		[Header("Controls")]
		[SerializeField]
		private Button btnEndCamp;
		[SerializeField]
		private NextTurnButton nextTurn;
		[SerializeField]
		private Curtain turnTransitionCurtain;

		[Header("Context")]
		[SerializeField]
		private GameContextDetector gameContextDetector;

		[Header("Sub Views")]
		[SerializeField]
		private SubViewOpenerTrainingMain openerTraining;
		[SerializeField]
		private SubViewOpenerSummaries openerSummaries;
		[SerializeField]
		private SubViewOpenerInventorySelection openerInventorySelection;
		[SerializeField]
		private SubViewOpenerActivitiesStatus openerActivityStatus;
		[SerializeField]
		private SubViewOpenerTrading openerTrading;
		[SerializeField]
		private ActivitiesReckoningView viewReckoningPrefab;
		[SerializeField]
		private PeopleCreationViewOpener peopleCreationLauncher;

		

		/// <summary>
		/// Panels start hidden here so they appear only when the controller publishes to them; the
		/// end-camp button stays hidden until ArrangeTurnsFinished.
		/// </summary>
		private void Awake() 
		{
			gameContextDetector.ContextResumed += GameContextDetector_ContextResumed;

			btnEndCamp.onClick.AddListener(OnEndCamp);

			turnTransitionPublisher.Hide();
			CanvasGroupManipulator.Hide(cgStabilityApplied);
			miniHappeningDisplay.Hide();
			btnEndCamp.gameObject.SetActive(false);
		}

		private void GameContextDetector_ContextResumed(object sender, EventArgs e)
		{
			Resumed?.Invoke(this, null);
		}

		private void OnEndCamp()
		{
			EndCampRequested?.Invoke(this, null);
		}

		/// <summary>
		/// Removes the context subscription made in Awake before announcing that the view is gone.
		/// </summary>
		private void OnDestroy() 
		{
			gameContextDetector.ContextResumed -= GameContextDetector_ContextResumed;
			Closed?.Invoke(this, null);
		}

		private void OnValidate() 
		{
		
		}
		#endregion
	}
}
