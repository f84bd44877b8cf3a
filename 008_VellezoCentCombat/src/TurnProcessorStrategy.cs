/*
 * Normal-round strategy: each fighter turn goes to ProcessTurn, which applies pre-round effects
 * before actions.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat
{
	public class TurnProcessorStrategy : ITurnProcessorStrategy
	{
		private TurnFighterProcessor turnFighterProcessor;

		public TurnProcessorStrategy(TurnFighterProcessor turnFighterProcessor)
		{
			this.turnFighterProcessor = turnFighterProcessor;
		}
		
		public void ProcessFighterTurn(IFighter fighter)
		{
			turnFighterProcessor.ProcessTurn(fighter);
		}
	}
}
