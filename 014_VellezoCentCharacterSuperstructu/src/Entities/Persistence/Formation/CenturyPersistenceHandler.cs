using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Characters.Inventory;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation
{
	public class CenturyPersistenceHandler : ScriptableObject
	{
		[SerializeField]
		private EntityAccessor entityAccessor;

		[Space]
		[SerializeField]
		private LevelableAbilitiesLoader trainableAbilitiesLoader;
		[SerializeField]
		private InventoryLoader inventoryLoader;
		[SerializeField]
		private TraitSetLoader traitsLoader;

		[Header("Invariant init data")]
		[SerializeField]
		private CenturyInitData centuryInitData;

		[Header("Century People creation")]
		[SerializeField]
		private LegionaryCreator legionaryCreator;
		[SerializeField]
		private PrincipalisCreator principalisCreator;
		[SerializeField]
		private PrincipalesRankTable principalesRankTable;
		[SerializeField]
		private EqRestriction legionaryEqRestriction;

		[Header("Broadcasters")]
		[SerializeField]
		private DeedsBroadcaster deedsBroadcaster;

		[Header("Other data")]
		[SerializeField]
		private DecorationDatabase decorationDB;

		public SavedCentury GetData()
		{
			var entitySaver = new CenturyDataSaver(entityAccessor.GetCenturyAccessor());
			return entitySaver.GetSaveData();
		}

		public void LoadData(SavedCentury savedCentury)
		{
			var entityLoader = new CenturyDataLoader(entityAccessor.GetCenturyAccessor(), trainableAbilitiesLoader, 
				inventoryLoader, traitsLoader, centuryInitData, principalisCreator, principalesRankTable,
				legionaryEqRestriction, decorationDB, deedsBroadcaster);
			entityLoader.LoadData(savedCentury);
		}

		#if UNITY_EDITOR
		private void OnValidate()
		{
		}
		#endif
	}
}
