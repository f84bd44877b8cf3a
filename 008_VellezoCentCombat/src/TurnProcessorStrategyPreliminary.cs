/*
 * Preliminary strategy: forwards each fighter to the preliminary turn with no pre-round step,
 * flagging whether it is first to act.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat
{
	public class TurnProcessorStrategyPreliminary : ITurnProcessorStrategy
	{
		private TurnFighterProcessor turnFighterProcessor;
		private IReadOnlyCollection<IFighter> remainingToAct;
		
		public TurnProcessorStrategyPreliminary(
			TurnFighterProcessor turnFighterProcessor, 
			IReadOnlyCollection<IFighter> remainingToAct)
		{
			this.turnFighterProcessor = turnFighterProcessor;
			this.remainingToAct = remainingToAct;
		}
		
		public void ProcessFighterTurn(IFighter fighter)
		{
			// remainingToAct is TurnHandler's stack; after popping, empty means this is the last
			// and quickest fighter.
			turnFighterProcessor.ProcessTurnPreliminary(fighter, remainingToAct.Count == 0);
		}
	}
}
