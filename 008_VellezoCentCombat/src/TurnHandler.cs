/*
 * Drives a round by stacking participants by initiative and letting each take a turn in order,
 * advancing only when the turn processor raises FighterTurnFinished and raising RoundFinished once
 * the stack is empty. ExecutePreliminary must run before ExecuteRound, because it creates the
 * strategy context that ExecuteRound switches to normal turns on its first call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat
{
	public class TurnHandler
	{
		/// <summary>
		/// Orders by Quickness, then Coordination; fighters equal on both compare as 0, and LINQ's
		/// stable sort keeps their list order.
		/// </summary>
		private class InitiativeComparer : IComparer<IFighter>
		{
			public int Compare(IFighter x, IFighter y)
			{
				var xAttributes = x.Character.EffectiveAttributes;
				var yAttributes = y.Character.EffectiveAttributes;
				
				if (xAttributes.Quickness > yAttributes.Quickness)
					return 1;
			
				if (xAttributes.Quickness < yAttributes.Quickness)
					return -1;

				if (xAttributes.Coordination > yAttributes.Coordination)
					return 1;
			
				if (xAttributes.Coordination < yAttributes.Coordination)
					return -1;
			
				return 0;
			}
		}
		
		public event EventHandler RoundFinished; 
		
		private ParticipantList participants;
		private Stack<IFighter> actingOrder;
		private TurnFighterProcessor turnFighterProcessor;
		private TurnProcessorContext turnProcessorStrategyContext;
		private InitiativeComparer initiativeComparer;
		
		public TurnHandler(ParticipantList participants, TurnFighterProcessor turnFighterProcessor)
		{
			this.participants = participants;
			this.turnFighterProcessor = turnFighterProcessor;
			actingOrder = new Stack<IFighter>();
			initiativeComparer = new InitiativeComparer();
		}

		public void ExecuteRound()
		{
			InitializeRound();
			
			ActNext();
		}

		public void ExecutePreliminary()
		{
			InitializeRoundPreliminary();
			
			ActNext();
		}

		public void SetCombatFinished()
		{
			turnFighterProcessor.SetCombatFinished();
		}
		
		private void TurnFighterProcessor_FighterTurnFinished(object sender, EventArgs e)
		{
			turnFighterProcessor.FighterTurnFinished -= TurnFighterProcessor_FighterTurnFinished;
			ActNext();
		}

		private void InitializeRound()
		{
			// Ascending order pushed onto a stack pops highest first: quickness 3, 8, 5 pushes 3,
			// 5, 8, so 8 acts first.
			foreach (var participant in participants.Participants.OrderBy(p => p, initiativeComparer))
			{
				actingOrder.Push(participant);
			}
			
			if (!turnProcessorStrategyContext.WasStrategyChanged)
			{
				turnProcessorStrategyContext.SetStrategy(new TurnProcessorStrategy(turnFighterProcessor));
			}
		}

		private void InitializeRoundPreliminary()
		{
			// Descending order reverses that, so in the preliminary the slowest acts first and the
			// quickest last.
			foreach (var participant in participants.Participants.OrderByDescending(p => p, initiativeComparer))
			{
				actingOrder.Push(participant);
			}
			
			turnProcessorStrategyContext = new TurnProcessorContext(
				new TurnProcessorStrategyPreliminary(turnFighterProcessor, actingOrder));
		}
		
		private void ActNext()
		{
			if (actingOrder.Count == 0)
			{
				RoundFinished?.Invoke(this, null);
				
				return;
			}
		
			var fighter = actingOrder.Pop();

			// Fighters removed from the list during the round are still popped, then skipped.
			if (!participants.Contains(fighter))
			{
				ActNext();
				
				return;
			}
			
			CurrentFighterTurn(fighter);
		}

		private void CurrentFighterTurn(IFighter fighter)
		{
			// Subscribed per turn and removed in the handler, so each finished turn advances the
			// stack once.
			turnFighterProcessor.FighterTurnFinished += TurnFighterProcessor_FighterTurnFinished;
			turnProcessorStrategyContext.ExecuteStrategy(fighter);
		}
	}
}
