/*
 * Holds the strategy TurnHandler uses for each fighter turn; WasStrategyChanged turns true on the
 * first SetStrategy and never resets, so TurnHandler swaps from preliminary to normal turns only
 * once per context.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat
{
	public class TurnProcessorContext
	{
		private ITurnProcessorStrategy turnProcessorStrategy;
		private bool wasStrategyChanged;

		public bool WasStrategyChanged => wasStrategyChanged;
		
		public TurnProcessorContext(ITurnProcessorStrategy turnProcessorStrategy)
		{
			this.turnProcessorStrategy = turnProcessorStrategy;
			wasStrategyChanged = false;
		}

		public void SetStrategy(ITurnProcessorStrategy turnProcessorStrategy)
		{
			this.turnProcessorStrategy = turnProcessorStrategy;
			wasStrategyChanged = true;
		}

		public void ExecuteStrategy(IFighter fighter)
		{
			turnProcessorStrategy.ProcessFighterTurn(fighter);
		}
	}
}
