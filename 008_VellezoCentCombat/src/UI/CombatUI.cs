/*
 * Acts as the top-level combat screen, passing calls from the combat flow on to its child
 * displays. Awake creates one CurrentActionChoiceStatus, shares it with the ActionChoiceManager
 * and listens to it, so the screen stops accepting input once an action starts executing. Ready
 * and ReadyPreliminary fill that status for the acting fighter and turn input back on.
 * PostInstantiationInit must come before StartCombat. Close detaches from the status and tells the
 * children that combat is over, then raises DestroyRequested after a delay. Destroy raises Closed
 * and removes the GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using Vellezo.Cent.Audio;
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations;
using Vellezo.Cent.Combat.Formation.UI.Commitments.Expectations;
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Combat.UI.ActionChoice;
using Vellezo.Cent.Combat.UI.Coordinators;
using Vellezo.Cent.Combat.UI.Environment;
using Vellezo.Cent.Combat.UI.Round;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Modal.Alerts;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.UI
{
	public class CombatUI : MonoBehaviour, ICombatUI, IFadeoutDestroyable
	{
		[SerializeField]
		private CanvasGroup canvasGroup;
		
		/// <summary>
		/// The inspector limits this to 1 to 5 seconds. PerformClosing waits this long before
		/// raising DestroyRequested.
		/// </summary>
		[SerializeField]
		[Tooltip("Wait for this number of seconds after combat finish")]
		[Range(1, 5)]
		private float waitForSecondsOnFinish;

		[Header("Action Selection")]
		[SerializeField]
		private ActionChoiceManager actionChoiceManager;
		
		[Header("Environmental Conditions")]
		[SerializeField]
		private EnvironmentConditionUI environmentSidePlayer;
		
		[SerializeField]
		private EnvironmentConditionUI environmentSideEnemy;

		[Header("Fighters")]
		[SerializeField]
		private CombatParticipantsContainer participantsContainer;

		[SerializeField]
		private CommitmentExpectationsDisplay expectationsDisplay;

		/// <summary>
		/// Created in Awake rather than serialized. The same instance stays with
		/// actionChoiceManager, and its fields are overwritten on every Ready call.
		/// </summary>
		private CurrentActionChoiceStatus currentActionStatus;
		
		[Header("Depiction Coordinators")]
		[SerializeField]
		private PreRoundDepictionCoordinator preRoundDepictionCoordinator;
		
		[SerializeField]
		private DepictionTextCoordinator depictionTextCoordinator;

		[Header("Rounds")]
		[SerializeField]
		private RoundDisplay roundDisplay;

		public IPreRoundDepictionCoordinator PreRoundDepictionCoordinator => preRoundDepictionCoordinator;

		public IDepictionTextCoordinator DepictionTextCoordinator => depictionTextCoordinator;

		public event System.EventHandler BecameInteractable;
		public event System.EventHandler BecameNonInteractable;
		
		public event System.EventHandler DestroyRequested;
		public event System.EventHandler Closed;

		/// <summary>
		/// Must run before StartCombat, because SetInitialFighters loads fighters into placements
		/// that only get their prefabs through this Init.
		/// </summary>
		public void PostInstantiationInit()
		{
			participantsContainer.Init();
		}
		
		/// <summary>
		/// Resets action choice first, then places the fighters, then sets the round display to the
		/// first round and the round limit.
		/// </summary>
		public void StartCombat(IEnumerable<IFighter> playerAndAllies, IEnumerable<IFighter> enemies, int maxRounds)
		{
			actionChoiceManager.PrepareForCombatStart();
			participantsContainer.SetInitialFighters(playerAndAllies, enemies);
			roundDisplay.SetFirstRound();
			roundDisplay.SetMaxRound(maxRounds);
		}
		
		public void AddFighter(IFighter fighter)
		{
			participantsContainer.AddFighter(fighter);
		}

		public void RegisterPerformanceTracker(CombatPerformance performance)
		{
			participantsContainer.RegisterPerformanceTracker(performance);
		}

		public void DisplayEnvironmentConditions(Side player, Side enemy)
		{
			environmentSidePlayer.SetSideInfo(player);
			environmentSideEnemy.SetSideInfo(enemy);
		}
		
		/// <summary>
		/// Fills the shared status before preparing the manager, then enables input.
		/// SetInteractable(true) raises BecameInteractable.
		/// </summary>
		public void Ready(IFighter actingFighter, IEnumerable<ActionType> accessibleActions, IActionRunner actionRunner)
		{
			SetCurrentActionStatus(actingFighter, accessibleActions, actionRunner);
			actionChoiceManager.PrepareForAction();
			SetInteractable(true);
		}

		/// <summary>
		/// Follows the same sequence as Ready, except that isFirstToAct goes to the manager's
		/// preliminary preparation.
		/// </summary>
		public void ReadyPreliminary(IFighter actingFighter, IEnumerable<ActionType> accessibleActions, IActionRunner actionRunner, bool isFirstToAct)
		{
			SetCurrentActionStatus(actingFighter, accessibleActions, actionRunner);
			actionChoiceManager.PrepareForActionPreliminary(isFirstToAct);
			SetInteractable(true);
		}
		
		public void ChangeRound(int round, System.Action roundChangedCallback)
		{
			roundDisplay.SetCurrentRound(round, roundChangedCallback);
		}

		public void ShowMessage(string message)
		{
			AlertDispatcher.Dispatch(message);
		}

		public void SetExpectations(CommitmentExpectations expectations)
		{
			expectationsDisplay.LoadExpectations(expectations);
		}

		public void ShowExpectationsFailure(int valorLoss)
		{
			expectationsDisplay.ShowFailure(valorLoss);
		}

		/// <summary>
		/// Unsubscribes first, so a late ActionExecutionStarting cannot change interactivity while
		/// closing. Closed is not raised here, only later in Destroy.
		/// </summary>
		public void Close()
		{
			currentActionStatus.ActionExecutionStarting -= CurrentActionStatus_ActionExecutionStarting;
			
			actionChoiceManager.CombatFinished();
			participantsContainer.CombatFinished();
			
			StartCoroutine(PerformClosing());
		}

		/// <summary>
		/// Raises Closed before Destroy(gameObject). That call goes to UnityEngine.Object.Destroy,
		/// not to this method, and Unity removes the object at the end of the frame.
		/// </summary>
		public void Destroy()
		{
			Closed?.Invoke(this, null);
			Destroy(gameObject);
		}
		
		private void Awake()
		{
			currentActionStatus = new CurrentActionChoiceStatus();
			currentActionStatus.ActionExecutionStarting += CurrentActionStatus_ActionExecutionStarting;
			
			actionChoiceManager.InitCurrentActionStatus(currentActionStatus);
		}
		
		/// <summary>
		/// Input stays off until the next Ready or ReadyPreliminary call.
		/// </summary>
		private void CurrentActionStatus_ActionExecutionStarting(object sender, System.EventArgs e)
		{
			SetInteractable(false);
		}
		
		/// <summary>
		/// Sets both flags together. With blocksRaycasts off, pointer events pass through to
		/// whatever lies behind the group. The event is chosen from the flag just written and is
		/// raised on every call, even when the state did not change.
		/// </summary>
		private void SetInteractable(bool enable)
		{
			canvasGroup.interactable = enable;
			canvasGroup.blocksRaycasts = enable;
			
			var eventToCall = canvasGroup.interactable
				? BecameInteractable
				: BecameNonInteractable;
			eventToCall?.Invoke(this, null);
		}
		
		private void SetCurrentActionStatus(IFighter actingFighter, IEnumerable<ActionType> accessibleActions, IActionRunner actionRunner)
		{
			currentActionStatus.Fighter = actingFighter;
			currentActionStatus.ActionRunner = actionRunner;
			currentActionStatus.AccessibleActions = accessibleActions;
		}
		
		/// <summary>
		/// Runs as a coroutine on this component. If the GameObject is deactivated before the wait
		/// ends, DestroyRequested is never raised.
		/// </summary>
		private IEnumerator PerformClosing()
		{
			yield return new WaitForSeconds(waitForSecondsOnFinish);
			DestroyRequested?.Invoke(this, null);
		}
		
		private void OnValidate()
		{
		}
	}
}
