/*
 * Runs one fighter's turn as a chain of events: the pre-round step first, then actions started
 * through RunAction, each followed by outcome execution, repeating while the fighter has round
 * actions left. Only the current fighter is held, and each handler unsubscribes itself so every
 * step fires once.
 */
using System;
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Outcome;
using Vellezo.Cent.Combat.Actions.Specific;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Preliminary;

namespace Vellezo.Cent.Combat
{
	public class TurnFighterProcessor : IActionRunner
	{
		private PreRoundExecutor preRoundExecutor;
		private ActionOutcomeExecutor actionOutcomeExecutor;
		private IFighter actingFighter;
		private bool isCombatFinished;
		public event EventHandler ActionStarting;
		public event EventHandler FighterTurnFinished;

		public TurnFighterProcessor(
			PreRoundExecutor preRoundExecutor,
			ActionOutcomeExecutor actionOutcomeExecutor)
		{
			this.preRoundExecutor = preRoundExecutor;
			this.actionOutcomeExecutor = actionOutcomeExecutor;
			
			isCombatFinished = false;
		}

		public void ProcessTurn(IFighter fighter)
		{
			actingFighter = fighter;
			ExecutePreRound();
		}

		public void ProcessTurnPreliminary(IFighter fighter, bool firstToAct)
		{
			actingFighter = fighter;
			actingFighter.ActionSelector.ActPreliminary(this, firstToAct);
		}
		
		public void RunAction(ISpecificAction specificAction)
		{
			ActionStarting?.Invoke(this, null);
			var actionOutcome = specificAction.Act();
			// Subscribing before Execute means an outcome that finishes synchronously still
			// reaches the handler.
			actionOutcomeExecutor.ExecutionFinished += Executor_ExecutionFinished;
			actionOutcomeExecutor.Execute(actionOutcome);
		}

		public void SetCombatFinished()
		{
			isCombatFinished = true;
		}
		
		private void PreRoundExecutor_PreRoundApplied(object sender, EventArgs e)
		{
			preRoundExecutor.PreRoundApplied -= PreRoundExecutor_PreRoundApplied;
			
			ExecuteAction();
		}

		private void Executor_ExecutionFinished(object sender, EventArgs e)
		{
			actionOutcomeExecutor.ExecutionFinished -= Executor_ExecutionFinished;
			actingFighter.OnActionEnded();

			// Example: with 2 round actions left after OnActionEnded, the selector is asked again;
			// at 0 the turn ends and FighterTurnFinished tells TurnHandler to pop the next
			// fighter.
			if (actingFighter.SpeedFactor.RoundActions > 0)
			{
				ExecuteAction();
				
				return;
			}
			
			actingFighter.OnTurnEnded();
			actingFighter = null;
			FighterTurnFinished?.Invoke(this, null);
		}

		private void ExecutePreRound()
		{
			preRoundExecutor.PreRoundApplied += PreRoundExecutor_PreRoundApplied;
			preRoundExecutor.ApplyPreRound(actingFighter);
		}
		
		private void ExecuteAction()
		{
			// Once the combat is finished, no further action is requested from the selector.
			if (isCombatFinished)
			{
				return;
			}
			
			actingFighter.ActionSelector.Act(this);
		}
	}
}
