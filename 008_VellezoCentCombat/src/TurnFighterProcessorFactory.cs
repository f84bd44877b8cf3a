/*
 * Builds a turn processor with its own new pre-round and outcome executors on each call, while
 * every processor made here shares the two depiction coordinators given to the constructor.
 */
using Vellezo.Cent.Combat.Actions.Outcome;
using Vellezo.Cent.Combat.Preliminary;
using Vellezo.Cent.Combat.UI.Coordinators;

namespace Vellezo.Cent.Combat
{
	public class TurnFighterProcessorFactory
	{
		private IPreRoundDepictionCoordinator preRoundCoordinator;
		private IDepictionTextCoordinator actionDepictionCoordinator;

		public TurnFighterProcessorFactory(
			IPreRoundDepictionCoordinator preRoundCoordinator,
			IDepictionTextCoordinator actionDepictionCoordinator)
		{
			this.preRoundCoordinator = preRoundCoordinator;
			this.actionDepictionCoordinator = actionDepictionCoordinator;
		}
		
		/// <summary>
		/// Each processor gets separate executors, so their event subscriptions never mix between
		/// processors.
		/// </summary>
		public TurnFighterProcessor MakeTurnFigherProcessor()
		{
			var preRoundExecutor = new PreRoundExecutor(preRoundCoordinator);
			var actionOutcomeExecutor = new ActionOutcomeExecutor(actionDepictionCoordinator);

			return new TurnFighterProcessor(preRoundExecutor, actionOutcomeExecutor);
		}
	}
}
