/*
 * Drives the Opening Hail screen as a passive view: a controller calls its methods step by step
 * and is answered through events. Each step either arranges the modifiers display and re-enables
 * the continue button, or starts a coroutine that publishes log entries. After a roll or throw
 * depiction, the coroutine waits a configurable delay and raises ContinueRequested by itself.
 * Closing takes two steps: Close unloads the summaries and asks to be destroyed, and Destroy
 * raises Closed before removing the game object.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Formation.UI.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Details;

namespace Vellezo.Cent.Combat.Formation.Throws.UI
{
	/*
	 * Screen displaying the main actions of an Opening Hail: determination of initiative and the successive throws.
	 */
	public class OpeningHailView : MonoBehaviour, IOpeningHailView, IFadeoutDestroyable
	{
		/// <summary>
		/// Subscriptions are forwarded to the selector, so handlers receive the selector's own
		/// event arguments and the view never raises this event itself.
		/// </summary>
		public event EventHandler<InitiativeSelectionEventArgs> InitiativeTypeSelected
		{
			add { initiativeTypeSelector.InitiativeTypeSelected += value; }
			remove { initiativeTypeSelector.InitiativeTypeSelected -= value; }
		}

		/// <summary>
		/// Forwarded in the same way to the details launcher.
		/// </summary>
		public event EventHandler<BattalionDetailsOpenedEventArgs> BattalionDetailsOpened
		{
			add { detailsLauncher.DetailsOpened += value; }
			remove { detailsLauncher.DetailsOpened -= value; }
		}

		public event EventHandler ContinueRequested;
		public event EventHandler DestroyRequested;
		public event EventHandler Closed;
		/// <summary>
		/// Raised only when the continue button becomes interactable, never when it is disabled;
		/// the tutorial trigger listens to it.
		/// </summary>
		public event EventHandler ContinueAllowing; //For the tutorial

		[SerializeField]
		InitiativeTypeSelector initiativeTypeSelector;

		[SerializeField]
		ThrowModifiersDisplay throwModifiersDisplay;

		[SerializeField]
		[Tooltip("A filler image illustrating the passage to the melee phase")]
		Image imgToMelee;

		[Space]

		[SerializeField]
		OpeningHailBattalionSummary summaryPlayer;

		[SerializeField]
		OpeningHailBattalionSummary summaryEnemy;

		[Space]

		[SerializeField]
		BattalionDepictor depictorPlayer;

		[SerializeField]
		BattalionDepictor depictorEnemy;

		[Space]

		[SerializeField]
		Throws.Messages.OpeningHailLogCreator logCreator;

		[SerializeField]
		LogPublisher logPublisher;

		[SerializeField]
		[Tooltip("Delay before showing the result logs of individual throws, if present")]
		SharedFloat individualThrowsDelay;

		[Space]

		[SerializeField]
		Battalions.Details.UI.BattalionDetailsLauncher detailsLauncher;

		[Space]

		[SerializeField]
		Button btnContinue;

		[SerializeField]
		SharedFloat autoContinueDelay;


		/// <summary>
		/// Hands the leader and unit names to the log creator, from which later log entries are
		/// produced. It also hides the melee filler image, which only AllowClose shows again.
		/// </summary>
		public void LoadParticipants(OpeningHailSituation playerSituation, OpeningHailSituation enemySituation)
		{
			summaryPlayer.LoadSituation(playerSituation);
			summaryEnemy.LoadSituation(enemySituation);

			logCreator.LoadParticipants(playerSituation.Leader.Character.Name, playerSituation.Battalion.Unit.GetUnitName(), enemySituation.Battalion.Unit.GetUnitName());

			imgToMelee.gameObject.SetActive(false);
		}

		/// <summary>
		/// Shows the chosen initiative type on both the selector and the modifiers display, then
		/// lets the player continue.
		/// </summary>
		public void ChangeInitiativeTypeDisplay(bool isActInAdvance)
		{
			initiativeTypeSelector.SetSelectorStatus(isActInAdvance);
			throwModifiersDisplay.SetInitiativeType(isActInAdvance);

			AllowContinue(true);
		}

		public void CloseInitiativeTypeSelector()
		{
			initiativeTypeSelector.Close();
		}

		public void ShowInitiativeModifiers(HailInitiativeProspect modifiers)
		{
			throwModifiersDisplay.ShowInitiativeModifiers(modifiers);
		}

		public void ActInAdvanceExecution(RollResult result)
		{
			StartCoroutine(DepictActInAdvance(result));
		}

		public void NormalInitiativeExecution(RollResult result)
		{
			StartCoroutine(DepictNormalInitiative(result));
		}

		/// <summary>
		/// Unlike the roll and throw depictions, this and DirectInitiativeDisplay only publish
		/// their logs and do not raise ContinueRequested afterwards.
		/// </summary>
		public void StandardOpeningMessageDisplay()
		{
			StartCoroutine(DepictStandardOpeningMessage());
		}

		public void DirectInitiativeDisplay(bool toPlayer)
		{
			StartCoroutine(DepictDirectInitiativeAssignment(toPlayer));
		}

		public void ArrangeThrowDirection(bool isPlayerThrowing)
		{
			throwModifiersDisplay.ArrangeForThrow(isPlayerThrowing);

			AllowContinue(true);
		}

		public void ShowThrowModifiers(ModifierList modifiers)
		{
			throwModifiersDisplay.ShowThrowModifiers(modifiers);
		}

		public void ThrowExecution(ResultThrow result)
		{
			StartCoroutine(DepictThrow(result));
		}

		public void ArrangeKills(bool isPlayerThrowing)
		{
			throwModifiersDisplay.ArrangeForKills(isPlayerThrowing);

			AllowContinue(true);
		}

		public void ShowKillsModifiers(HailKillsProspect modifiers)
		{
			throwModifiersDisplay.ShowKillsModifiers(modifiers);
		}

		public void KillsExecution(ResultKills result)
		{
			StartCoroutine(DepictKills(result));
		}

		public void AllowClose()
		{
			throwModifiersDisplay.ArrangeForClose();
			imgToMelee.gameObject.SetActive(true);

			AllowContinue(true);
		}

		/// <summary>
		/// Does not destroy the object itself: it raises DestroyRequested and leaves the removal,
		/// through Destroy, to whoever handles that event.
		/// </summary>
		public void Close()
		{
			summaryPlayer.UnloadSituation();
			summaryEnemy.UnloadSituation();
			DestroyRequested?.Invoke(this, null);
		}
		
		/// <summary>
		/// Closed is raised before Destroy(gameObject), so handlers still see a live object; Unity
		/// removes it at the end of the frame.
		/// </summary>
		public void Destroy()
		{
			Closed?.Invoke(this, null);
			Destroy(gameObject);
		}

		void Awake()
		{
			btnContinue.onClick.AddListener(OnContinue);
		}

		/// <summary>
		/// The button is disabled first, so a second click cannot raise ContinueRequested again
		/// while the controller handles the current step.
		/// </summary>
		void OnContinue()
		{
			AllowContinue(false);

			ContinueRequested?.Invoke(this, null);
		}

		/// <summary>
		/// The continue button and the battalion details launcher share one interactable state, so
		/// details cannot be opened while a step is playing out.
		/// </summary>
		void AllowContinue(bool allow)
		{
			if (allow)
				ContinueAllowing?.Invoke(this, null);

			btnContinue.interactable = allow;
			detailsLauncher.AllowInteraction(allow);
		}

		IEnumerator DepictStandardOpeningMessage()
		{
			var logEntries = logCreator.ProduceStandardOpeningMessage();
			yield return StartCoroutine(logPublisher.Publish(logEntries, true));
		}

		IEnumerator DepictDirectInitiativeAssignment(bool toPlayer)
		{
			var logEntries = logCreator.ProduceLogDirectInitiative(toPlayer);
			yield return StartCoroutine(logPublisher.Publish(logEntries, true));
		}

		IEnumerator DepictActInAdvance(RollResult result)
		{
			var logEntries = logCreator.ProduceLogActInAdvance(result);
			yield return StartCoroutine(logPublisher.Publish(logEntries, true));

			yield return StartCoroutine(DelayedContinue());
		}

		IEnumerator DepictNormalInitiative(RollResult result)
		{
			var logEntries = logCreator.ProduceLogNormalInitiative(result);
			yield return StartCoroutine(logPublisher.Publish(logEntries, true));

			yield return StartCoroutine(DelayedContinue());
		}

		IEnumerator DepictThrow(ResultThrow result)
		{
			// The animated depictor is the target's: a player throw plays the hit or miss on the
			// enemy battalion, and an enemy throw plays it on the player's.
			BattalionDepictor battalionDepictor = result.IsPlayerThrowing ? depictorEnemy : depictorPlayer;

			if (result.Roll.IsSuccessful)
			{
				if (result.IsReducedDamage)
					battalionDepictor.OpeningHailReducedHit();
				else
					battalionDepictor.OpeningHailFullHit();
			}
			else
				battalionDepictor.OpeningHailMiss();

			var logEntries = logCreator.ProduceLogThrow(result);
			yield return StartCoroutine(logPublisher.Publish(logEntries, true));

			// Individual throw results are published as a second batch, individualThrowsDelay
			// seconds after the main throw log has finished publishing.
			if (result.HasIndividualThrow)
			{
				yield return new WaitForSeconds(individualThrowsDelay.Value);

				var logEntries2 = logCreator.ProduceLogIndividualThrows(result);
				yield return StartCoroutine(logPublisher.Publish(logEntries2, true));
			}

			yield return StartCoroutine(DelayedContinue());
		}

		IEnumerator DepictKills(ResultKills result)
		{
			var logEntries = logCreator.ProduceLogKills(result);
			yield return StartCoroutine(logPublisher.Publish(logEntries, true));

			yield return StartCoroutine(DelayedContinue());
		}

		/// <summary>
		/// Automatic continuation shared by every roll and throw depiction. For example, with a
		/// delay of 1.5 the controller is asked to continue 1.5 seconds after the last log batch
		/// finished.
		/// </summary>
		IEnumerator DelayedContinue()
		{
			yield return new WaitForSeconds(autoContinueDelay.Value);

			ContinueRequested?.Invoke(this, null);
		}

		void OnValidate()
		{
		}
	}
}
