/*
 * Drives the lull screen: it configures the view from the model, runs the fixed steps, then
 * settles the player's selectable steps and performs the enemy's choice. Closing is disabled at
 * first and allowed once the player has nothing left to choose or has acted. Closing asks the
 * model to autosave when allowed and then raises LullClosed.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Details;
using System;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class LullController
	{
		private ILullView view;
		private LullModel model;


		public event EventHandler LullClosed;


		public LullController(ILullView view, LullModel model)
		{
			this.view = view;
			this.model = model;

			// Closing starts disabled; each path through the player's steps below turns it back
			// on.
			view.SetAllowClose(false);
			if (model.IsBis)
			{
				view.BisWarn();
			}
			if (model.CanSave)
			{
				view.ActivateSave();
			}
			view.LoadParticipants(model.PlayerFormation, model.EnemyFormation);

			// These subscriptions must come before FixedSteps, or the rotate events raised during
			// the fixed steps would never reach the view.
			model.PlayerRotateAttempted += Model_PlayerRotateAttempted;
			model.EnemyRotateAttempted += Model_EnemyRotateAttempted;
			model.PlayerRotateAborted += Model_PlayerRotateAborted;
			model.EnemyRotateAborted += Model_EnemyRotateAborted;

			model.FixedSteps();
			view.ShowRest();
			view.ShowFront();

			CheckPlayerSelectableSteps();
			ExecuteEnemySelectableSteps();

			// View handlers are attached after all automatic steps, so they cannot fire during
			// setup.
			view.BattalionDetailsOpened += View_BattalionDetailsOpened;
			view.SaveRequested += View_SaveRequested;
			view.Closed += View_CloseRequested;
		}


		private void Model_PlayerRotateAttempted(object sender, RotateResult result)
		{
			view.ShowRotatePlayer(result);
		}


		private void Model_EnemyRotateAttempted(object sender, RotateResult result)
		{
			view.ShowRotateEnemy(result);
		}


		private void Model_PlayerRotateAborted(object sender, EventArgs e)
		{
			view.ShowRotateAbortedPlayer();
		}


		private void Model_EnemyRotateAborted(object sender, EventArgs e)
		{
			view.ShowRotateAbortedEnemy();
		}


		private void View_BattalionDetailsOpened(object sender, BattalionDetailsOpenedEventArgs e)
		{
			// e.isPlayer selects which formation the details view is built for.
			BattalionDetailsFactory factory = new BattalionDetailsFactory();
			if (e.isPlayer)
			{
				factory.MakeBattalionDetails(model.PlayerFormation, e.View);
			}
			else
			{
				factory.MakeBattalionDetails(model.EnemyFormation, e.View);
			}
		}


		private void View_EncourageSelected(object sender, EventArgs e)
		{
			var result = model.EncourageMassPlayer();
			view.ShowEncouragePlayer(result);
			// Any player action ends the choice, so closing becomes allowed.
			view.SetAllowClose(true);
		}


		private void View_RecompactSelected(object sender, EventArgs e)
		{
			var result = model.RecompactPlayer();
			view.ShowRecompactPlayer(result);
			view.SetAllowClose(true);
		}


		private void View_IndividualEncourageRequested(object sender, EventArgs e)
		{
			view.OpenIndividualEncourageSelection(model.PlayerIndividualsLackingImpetus());
		}


		private void View_SaveRequested(object sender, EventArgs e)
		{
			model.RequestSave();
		}


		/// <summary>
		/// The model saves before LullClosed is raised, so listeners run after any autosave
		/// request.
		/// </summary>
		private void View_CloseRequested(object sender, EventArgs e)
		{
			model.RequestClose();
			LullClosed?.Invoke(this, null);
		}


		/// <summary>
		/// No options allows closing at once. A single Recompact or Encourage is run automatically.
		/// Two options, or any list containing IndividualEncourage, activate the choice in the view
		/// and attach the selection handlers; those handlers are attached only on this path.
		/// Example: [IndividualEncourage] alone activates the choice but allows closing
		/// immediately, since individual encouragement is optional, while [Recompact, Encourage]
		/// keeps closing blocked until one is picked.
		/// </summary>
		private void CheckPlayerSelectableSteps()
		{
			var availableSelectables = model.AvailableSelectablePlayer();

			if (availableSelectables.Count == 0)
			{
				view.SetAllowClose(true);
				return;
			}

			bool hasIndivEncourage = availableSelectables.Contains(LullSelectableStep.IndividualEncourage);
			if (hasIndivEncourage || availableSelectables.Count > 1)
			{
				view.PlayerSelectableActivate(availableSelectables);
				view.RecompactSelected += View_RecompactSelected;
				view.EncourageSelected += View_EncourageSelected;
				view.IndividualEncourageRequested += View_IndividualEncourageRequested;
				view.IndividualEncourageSelected += View_IndividualEncourageSelected;

				if (hasIndivEncourage && availableSelectables.Count == 1)
				{
					view.SetAllowClose(true);
				}
			}
			else
			{
				// Reached only with exactly one step that is not IndividualEncourage.
				ExecutePlayerSelectableStep(availableSelectables.FirstOrDefault());
				view.SetAllowClose(true);
			}
		}


		private void View_IndividualEncourageSelected(object sender, IndividualEncouragementMark encouraged)
		{
			IndividualEncourageResult result = model.EncourageIndividual(encouraged);
			view.ShowEncourageIndividual(result);
			view.SetAllowClose(true);
		}


		/// <summary>
		/// The enemy AI picks among Recompact and Encourage; a null choice or any other value only
		/// logs a warning and applies nothing.
		/// </summary>
		private void ExecuteEnemySelectableSteps()
		{
			var availableSelectables = model.AvailableSelectableEnemy();

			if (availableSelectables.Count == 0)
			{
				return;
			}

			var selected = model.SelectStepEnemy(availableSelectables);

			if (!selected.HasValue)
			{
				Debug.LogWarning("Warning: the enemy AI selected no step during the Lull phase");
				return;
			}

			if (selected == LullSelectableStep.Recompact)
			{
				var result = model.RecompactEnemy();
				view.ShowRecompactEnemy(result);
			}
			else if (selected == LullSelectableStep.Encourage)
			{
				var result = model.EncourageMassEnemy();
				view.ShowEncourageEnemy(result);
			}
			else
			{
				Debug.LogWarning("Warning: the enemy AI selected an unknown step during the Lull phase");
			}
		}


		/// <summary>
		/// Any value other than Recompact or Encourage does nothing.
		/// </summary>
		private void ExecutePlayerSelectableStep(LullSelectableStep selected)
		{
			if (selected == LullSelectableStep.Recompact)
			{
				var result = model.RecompactPlayer();
				view.ShowRecompactPlayer(result);
			}
			else if (selected == LullSelectableStep.Encourage)
			{
				var result = model.EncourageMassPlayer();
				view.ShowEncouragePlayer(result);
			}
		}
	}
}
