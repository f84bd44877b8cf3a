using Vellezo.Cent.Common.Persistence;

using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Trading;
using Vellezo.Cent.Camp.Turns;

namespace Vellezo.Cent.Camp.Persistence
{
	/// <summary>
	/// Encapsulates the data held on a camp, to streamline persistency operations
	/// </summary>
	public class CampPersistenceData
	{
		/// <summary>
		/// The handler subscribes to Finished on this object and unsubscribes when the camp is
		/// cleared.
		/// </summary>
		private ILoadableSection campPhaseLoadable;

		private TurnCount turnCount;
		private HappeningTurn happeningTurn;
		private TradingCampStorage tradingCampData;



		/// <summary>
		/// Initializes a new CampPersitenceData, to be used in persistence operations
		/// </summary>
		/// <param name="campPhaseLoadable"> The loading interface for refreshing UI after a load </param>
		/// <param name="turnCount"> The record of the turn counter </param>
		/// <param name="happeningTurn"> The record of the happening on the last turn </param>
		/// <param name="tradingCampData"> The record of the trading data </param>
		public CampPersistenceData(ILoadableSection campPhaseLoadable, TurnCount turnCount, HappeningTurn happeningTurn, TradingCampStorage tradingCampData)
		{
			// Holds the references as given, with no null checks, so later persistence calls work
			// on the live camp objects.
			this.campPhaseLoadable = campPhaseLoadable;
			this.turnCount = turnCount;
			this.happeningTurn = happeningTurn;
			this.tradingCampData = tradingCampData;
		}



		/// <summary> The loading interface for refreshing UI after a load </summary>
		public ILoadableSection CampPhaseLoadable => campPhaseLoadable;

		/// <summary> The record of the turn counter </summary>
		public TurnCount TurnCount => turnCount;

		/// <summary> The record of the happening on the last turn </summary>
		public HappeningTurn HappeningTurn => happeningTurn;

		/// <summary> The record of the trading data </summary>
		public TradingCampStorage TradingCampData => tradingCampData;
	}
}
