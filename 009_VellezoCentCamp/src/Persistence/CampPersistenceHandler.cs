using System;
using System.Linq;


using UnityEngine;
using Vellezo.Cent.Common.Persistence;
using Vellezo.Cent.Camp.Persistence.Trading;

namespace Vellezo.Cent.Camp.Persistence
{
	/// <summary>
	/// Handles the save and load of camp data
	/// </summary>
	public class CampPersistenceHandler : ScriptableObject
	{
		///<summary> Handles the ShopCatalog of the TradingCampStorage </summary>
		[SerializeField]
		private ShopLoader shopLoader;

		///<summary> The persistev data from the camp</summary>
		[NonSerialized]
		private CampPersistenceData campData = null;



		///<summary> Registers the camp itself to the persistence handler </summary>
		///<param name="campData"> The data hold by the camp </param>
		/// <exception cref="NullReferenceException">campData is null </exception>
		public void SetCamp(CampPersistenceData campData)
		{
			// Calling this twice without ClearCamp subscribes the handler again while the earlier
			// camp's subscription stays in place.
			this.campData = campData;
			// A null campData throws here, after the field has already been assigned.
			this.campData.CampPhaseLoadable.Finished += CampPhaseLoadable_Finished;
		}

		///<summary> Clears the camp and its dependencies from the persistence handler </summary>
		public void ClearCamp()
		{
			// Safe to call repeatedly; later calls do nothing once the camp has been cleared.
			if(campData != null)
			{
				campData.CampPhaseLoadable.Finished -= CampPhaseLoadable_Finished;
				campData = null;
			}
		}



		///<summary>Gets a data object for saving the camp data</summary>
		///<returns> The data object for saving the camp, or null </returns>
		public SavedCamp GetData()
		{
			// Null means no camp is registered, either because SetCamp was never called or because
			// the camp phase has finished.
			if(campData == null)
			{
				return null;
			}

			var saver = new CampDataSaver(campData.TurnCount, campData.HappeningTurn, campData.TradingCampData);
			return saver.GetSaveData();
		}

		///<summary>Loads a saved camp data</summary>
		///<param name="savedCamp"> The savedCamp to load </param>
		public void LoadData(SavedCamp savedCamp)
		{
			// With no camp registered the load is dropped silently and no refresh is requested.
			if(campData == null)
			{
				return;
			}

			var loader = new CampDataLoader(campData.TurnCount, campData.HappeningTurn, campData.TradingCampData, shopLoader);
			loader.LoadData(savedCamp);

			// The refresh comes after all fields are loaded, so the UI reads the complete restored
			// state.
			campData.CampPhaseLoadable.OnRefreshRequest();
		}


		///<summary> Clears the save cache </summary>
		private void CampPhaseLoadable_Finished(object sender, EventArgs e)
		{
			// The camp is released when its phase finishes, so later saves return null and later
			// loads are ignored.
			ClearCamp();
		}



		/// <summary>
		/// An empty Unity editor hook.
		/// </summary>
		private void OnValidate()
		{
		}
	}
}
