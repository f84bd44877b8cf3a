using System;

using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Trading;
using Vellezo.Cent.Camp.Trading.Misc;
using Vellezo.Cent.Camp.Trading.Shop;
using Vellezo.Cent.Camp.Persistence.Trading;
using Vellezo.Cent.Camp.Turns;


namespace Vellezo.Cent.Camp.Persistence
{
	/// <summary>
	/// Encapsulates the reverse steps necessary to load the data held on a CampData objec
	/// </summary>
	public class CampDataLoader
	{
		/// <summary>
		/// The fun tracker and shop catalog are pulled out of the trading storage at construction,
		/// so LoadData writes into those exact instances.
		/// </summary>
		private TurnCount turnCount;
		private HappeningTurn happeningTurn;
		private FunTracker funTracker;
		private ShopCatalog shopCatalog;
		private ShopLoader shopLoader;



		/// <summary>
		/// Creates a new CampDataLoader
		/// </summary>
		/// <param name="turnCount"> The object to load the SavedCamp's turns to </param>
		/// <param name="happeningTurn"> The object to load the SavedCamp's happening turn to </param>
		/// <param name="tradingCampData"> The relevant class for managing the SavedCamp's trading data </param>
		/// <param name="shopLoader"> The object to load the SavedCamp's shop to</param>
		/// <exception cref="NullReferenceException"> tradingCampData is null </exception>
		public CampDataLoader(TurnCount turnCount, HappeningTurn happeningTurn, TradingCampStorage tradingCampData, ShopLoader shopLoader)
		{
			this.turnCount = turnCount;
			this.happeningTurn = happeningTurn;

			// Reads tradingCampData straight away, which is why a null argument throws a
			// NullReferenceException here.
			funTracker = tradingCampData.FunTracker;
			shopCatalog = tradingCampData.ShopCatalog;

			this.shopLoader = shopLoader;
		}



		///<summary> Reverses the steps required to saves a CampData into a serializable object </summary>
		///<param name="dataToLoad"> The SavedCamp to load the data from </param>
		public void LoadData(SavedCamp dataToLoad)
		{
			// Copies the saved values over the live objects in place; references held elsewhere
			// see the loaded state.
			turnCount.CurrentNumber = dataToLoad.CurrentTurn;
			happeningTurn.IsTurnHappeningLaunched = dataToLoad.IsHappeningLaunched;

			// Copies the three fun tracker fields one by one; a field added to the record must
			// also be copied here, or it would not be restored.
			FunTrackerRecord funRecord = dataToLoad.FunTracker;
			funTracker.UsesPlayer = funRecord.UsesPlayer;
			funTracker.HasUsedTurnPlayer = funRecord.HasUsedTurnPlayer;
			funTracker.HasUsedCampTroop = funRecord.HasUsedCampTroop;

			// The shop is rebuilt through the ShopLoader into the existing catalog, not replaced
			// by the saved record.
			shopLoader.LoadShopCatalog(shopCatalog, dataToLoad.ShopCatalog);
		}
	}
}
