/*
 * Holds the state of an Operation phase and turns controller calls into step progress. NextStep
 * asks the StepLauncher to start the narration at the current step index, and it advances the
 * shared StepCount only when a narration was started. Once the index reaches the plan length, the
 * launcher raises PlanCompleted, which this model turns into either a demo close or a single
 * StepsCompleted event. Battle goal signals increment the shared GoalCount. The persistence
 * classes read and write the same StepCount and GoalCount objects, so loading a save changes what
 * this model sees.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.PhasesCore;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.Persistence;
using Vellezo.Cent.Demo;

using System;

namespace Vellezo.Cent.Operation
{
    /// <summary>
    /// Contains the logic of the Operation phase
    /// </summary>
    public sealed class OperationModel : IDisposable, ILoadableSection
	{
		/// <summary>
		/// These are the same StepCount and GoalCount instances that OperationPersistenceData
		/// holds, so loading a save rewrites them in place.
		/// </summary>
		private StepCount stepCount;
		private GoalCount goalCount;
		private StepLauncher stepLauncher;
		private StashAccessibility stashAccessibility;
		private OperationAssessment operationAssessment;
		private PromotionSelector promotionSelector;
		private PendingNotableAdder pendingNotableAdder;
		private PhasesCoreModel coreModel;
		private SignalBroadcaster battleGoalReachedBroadcaster;

		/// <summary>
		/// The number passed to PendingNotableAdder.AttemptAdd when the phase finishes.
		/// </summary>
		private int unlockedNotableIndividuals;
		/// <summary>
		/// Keeps StepsCompleted to a single raise, even if further NextStep calls past the end
		/// raise PlanCompleted again.
		/// </summary>
		private bool isOperationOver;
		private DemoCloser demoCloser;
		private bool disposed;


		public event EventHandler RefreshRequested;
		public event EventHandler Finished;
		public event EventHandler StepsCompleted;
		public event EventHandler CenturyRequiredActionChanged;

		public OperationModel(StepCount stepCount, GoalCount goalCount, StepLauncher stepLauncher,
			StashAccessibility stashAccessibility, OperationAssessment operationAssessment,
			PromotionGroup promotionsAvailable, PendingNotableAdder pendingNotableAdder, int unlockedNotableIndividuals,
			PhasesCoreModel coreModel, SignalBroadcaster battleGoalReachedBroadcaster)
		{
			this.stepCount = stepCount;
			this.goalCount = goalCount;
			this.stepLauncher = stepLauncher;
			this.stashAccessibility = stashAccessibility;
			this.operationAssessment = operationAssessment;
			this.pendingNotableAdder = pendingNotableAdder;
			// Builds the selector from the phase's promotion group, which is dereferenced here and
			// so must be assigned.
			this.promotionSelector = new PromotionSelector(promotionsAvailable.MaxJump, promotionsAvailable.PossiblePromotions);
			this.unlockedNotableIndividuals = unlockedNotableIndividuals;
			this.coreModel = coreModel;
			this.battleGoalReachedBroadcaster = battleGoalReachedBroadcaster;
			isOperationOver = false;
			// Relays core-model changes, counts broadcast battle goals and reacts to the end of
			// the plan.
			this.coreModel.CenturyRequiredActionChanged += CoreModel_CenturyRequiredActionChanged;
			this.battleGoalReachedBroadcaster.Signalling += BattleGoalReachedBroadcaster_Signalling;
			this.stepLauncher.PlanCompleted += StepLauncher_PlanCompleted;
		}

		public bool IsIndividualGenerationRequired => coreModel.IsIndividualGenerationRequired;

		public bool IsVacantPrincipalis => coreModel.IsVacantPrincipalis;
		public bool IsReinforcementDenied => coreModel.LowTroopsWrapper.CurrentlyReinforcementDenied;
		public bool IsLowTroopsWarning => coreModel.LowTroopsWrapper.WarningNecessary;
		public bool IsLowTroopsDanger => coreModel.LowTroopsWrapper.DangerNecessary;
		/// <summary>
		/// Checks the current step index against the plan's NoStashSteps; with NoStashSteps {2},
		/// the stash is blocked while Step is 2, the third step.
		/// </summary>
		public bool IsStashBlocked => stashAccessibility.IsStashBlocked(stepCount.Step);
		public string PartTitle => coreModel.PartTitle;
		public LowTroopsWrapper LowTroopsWrapper => coreModel.LowTroopsWrapper;
		public PromotionSelector PromotionSelector => promotionSelector;

		public void SetDemoCloser(DemoCloser demoCloser)
		{
			this.demoCloser = demoCloser;
		}

		public void OnRefreshRequest()
		{
			RefreshRequested?.Invoke(this, null);
		}

		/// <summary>
		/// Each flag is the negation of its blocker, so a pending individual or a vacant
		/// principalis turns the matching flag false.
		/// </summary>
		public NextStepAllowed CheckNextStepAllowed()
		{
			NextStepAllowed result = new NextStepAllowed
			{
				NoIndividualsPending = !IsIndividualGenerationRequired,
				NoPrincipalesToAppoint = !IsVacantPrincipalis
			};
			return result;
		}

		public void NextStep()
		{
			// For a three-step plan, calls at Step 0, 1 and 2 start narrations and leave Step at
			// 3; the next call sees 3 >= 3, raises PlanCompleted and returns false, so Step stays
			// at 3.
			bool stepLaunched = stepLauncher.LaunchStep(stepCount.Step);
			if (stepLaunched)
			{
				stepCount.Step++;
			}
		}

		public GenerationNurturing GetGenerationNurturing()
		{
			return coreModel.GetGenerationNurturing();
		}

		public IExpertiseReward GetExpertiseForPlayer()
		{
			return operationAssessment.GetExpertisePlayer(goalCount);
		}

		public IExpertiseReward GetExpertiseforTroop()
		{
			return operationAssessment.GetExpertiseTroop();
		}

		public void UpdateResumed()
		{
			coreModel.UpdateResumed();
		}

		/// <summary>
		/// The notable add runs before Finished is raised, so Finished handlers, such as the
		/// persistence handler that then detaches, run after it.
		/// </summary>
		public void OnFinished()
		{
			pendingNotableAdder.AttemptAdd(unlockedNotableIndividuals);
			Finished?.Invoke(this, null);
		}

		#region  Disposing
		public void Dispose()
		{
			// The flag makes repeated Dispose calls harmless, so the core model is disposed only
			// once.
			if (!disposed)
			{
				disposed = true;
				coreModel.CenturyRequiredActionChanged -= CoreModel_CenturyRequiredActionChanged;
				battleGoalReachedBroadcaster.Signalling -= BattleGoalReachedBroadcaster_Signalling;
				coreModel.Dispose();
			}
		}
		#endregion

		private void CoreModel_CenturyRequiredActionChanged(object sender, EventArgs e)
		{
			CenturyRequiredActionChanged?.Invoke(this, null);
		}

		private void BattleGoalReachedBroadcaster_Signalling(object sender, EventArgs e)
		{
			// Each signal adds one to the shared goal count, which the assessment and the saver
			// read later.
			goalCount.BattleGoalsReached = goalCount.BattleGoalsReached + 1;
		}

		private void StepLauncher_PlanCompleted(object sender, EventArgs e)
		{
			// With a DemoCloser set, every plan completion confirms the demo close and
			// StepsCompleted is never raised.
			if (demoCloser != null)
			{
				demoCloser.DemoCloseConfirming();
			}
			else
			{
				if (!isOperationOver)
				{
					isOperationOver = true;
					StepsCompleted?.Invoke(this, null);
				}
			}
		}
	}
}
