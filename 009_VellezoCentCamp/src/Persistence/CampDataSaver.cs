using System;
using System.Linq;

using Vellezo.Cent.Camp.Trading;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Trading.Shop;
using Vellezo.Cent.Camp.Trading.Misc;
using Vellezo.Cent.Camp.Turns;

namespace Vellezo.Cent.Camp.Persistence
{
	///<summary>
	/// Encapsulates the steps necessary to save the persistency-worthy info on the CampData object
	///</summary>
	public class CampDataSaver
	{
		/// <summary>
		/// Captures the live objects, so GetSaveData takes a snapshot of their state at the time it
		/// is called, not at construction.
		/// </summary>
		private TurnCount turnCount;
		private HappeningTurn happeningTurn;
		private FunTracker funTracker;
		private ShopCatalog shopCatalog;



		/// <summary>
		/// Creates a new CampDataSaver
		/// </summary>
		/// <param name="turnCount"> The object with the turns to save </param>
		/// <param name="happeningTurn"> The object with the happening turns to save </param>
		/// <param name="tradingCampData"> The relevant class for managing trading data to save </param>
		///<exception cref="NullReferenceException">tradingCampData is null</exception>
		public CampDataSaver(TurnCount turnCount, HappeningTurn happeningTurn, TradingCampStorage tradingCampData)
		{
			this.turnCount = turnCount;
			this.happeningTurn = happeningTurn;

			// Dereferences tradingCampData at once, so a null argument throws here rather than
			// when saving.
			funTracker = tradingCampData.FunTracker;
			shopCatalog = tradingCampData.ShopCatalog;
		}



		///<summary> Saves data from the CampData object into a serializable object </summary>
		///<returns> A serializable object with the saveable camp data </returns>
		public SavedCamp GetSaveData()
		{
			// The records are built from the live tracker and catalog for each call, so every save
			// reflects the current state.
			var funRecord = new FunTrackerRecord(funTracker);
			var shopRecord = new ShopCatalogRecord(shopCatalog);
			// The order of the arguments must follow the SavedCamp constructor: turn, happening
			// flag, shop, fun.
			return new SavedCamp(turnCount.CurrentNumber, happeningTurn.IsTurnHappeningLaunched, 
				shopRecord, funRecord);
		}
	}
}
