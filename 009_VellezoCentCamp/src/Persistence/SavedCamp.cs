using System;
using System.Runtime.Serialization;

using Vellezo.Cent.Camp.Trading.Shop;
using Vellezo.Cent.Camp.Trading.Misc;

namespace Vellezo.Cent.Camp.Persistence
{
	///<summary> Holds the data saved in a save file </summary>
	[Serializable]
	public class SavedCamp : ISerializable
	{
		/// <summary>
		/// The key names used in GetObjectData and in the serialization constructor must match
		/// exactly, or existing saves fail to load.
		/// </summary>
		private int currentTurn;
		private bool isHappeningLaunched;
		private ShopCatalogRecord shopCatalog;
		private FunTrackerRecord funTracker;



		/// <summary>
		/// The object consctructor
		/// </summary>
		/// <param name="currentTurn">CurrentTurn to be saved</param>
		/// <param name="isHappeningLaunched">IsHappeningLaunched</param>
		/// <param name="shopCatalog">ShopRegister to be saved</param>
		/// <param name="funTracker">FunTrackerRecord to be saved</param>
		public SavedCamp(int currentTurn, bool isHappeningLaunched, ShopCatalogRecord shopCatalog, FunTrackerRecord funTracker)
		{
			this.currentTurn = currentTurn;
			this.isHappeningLaunched = isHappeningLaunched;
			this.shopCatalog = shopCatalog;
			this.funTracker = funTracker;
		}



		///<summary> The serialization constructor </summary>
		///<param name="info">An object holding the serialized data</param>
		///<param name="context">The source and destination of the stream</param>
		public SavedCamp(SerializationInfo info, StreamingContext context)
		{
			// The keys differ from the field names, and renaming a key breaks saves written under
			// the old one.
			currentTurn = info.GetInt32("turn");
			isHappeningLaunched = info.GetBoolean("eventUsed");
			// These casts require the stored value to have exactly the type expected, or the cast
			// throws.
			shopCatalog = (ShopCatalogRecord) info.GetValue("shop", typeof(ShopCatalogRecord));
			funTracker = (FunTrackerRecord) info.GetValue("fun", typeof(FunTrackerRecord));
		}



		///<summary> The current turn count </summary>
		public int CurrentTurn => currentTurn;

		///<summary> Whether the turn happening as launched </summary>
		public bool IsHappeningLaunched => isHappeningLaunched;

		///<summary> The shop register record </summary>
		public ShopCatalogRecord ShopCatalog => shopCatalog;

		///<summary> The fun tracker record </summary>
		public FunTrackerRecord FunTracker => funTracker;




		///<summary> Used during serialization to declare the information to be serialized</summary>
		///<param name="info"> The object encapsulating the serializable data </param>
		///<param name="context"> The source and destination of the stream </param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each key here must match the one read in the serialization constructor.
			info.AddValue("turn", currentTurn);
			info.AddValue("eventUsed", isHappeningLaunched);
			info.AddValue("shop", shopCatalog);
			info.AddValue("fun", funTracker);
		}
	}
}
