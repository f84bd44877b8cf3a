/*
 * ScriptableObject that bundles eight inspector-assigned factories used by the camp's
 * sub-controllers and exposes each one through a read-only getter. It carries no behaviour of its
 * own: consumers take whichever factory they need from the asset, and nothing here creates, checks
 * or caches them.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Reckoning;
using Vellezo.Cent.Camp.Trading;
using UnityEngine;

namespace Vellezo.Cent.Camp
{
    public class CampSubControllersFactory : ScriptableObject
	{
		/// <summary>
		/// The property name differs from its field type; it returns the serialized
		/// TrainingMainFactory.
		/// </summary>
		public TrainingMainFactory TrainingSelectionMainFactory
		{ get { return trainingSelectionMainFactory; } }

		public SummariesFactory EntitySummaryFactory
		{ get { return entitySummaryFactory; } }

		public InventorySelectionFactory InventorySelectionFactory
		{ get { return inventorySelectionFactory; } }

		public ActivitiesStatusFactory ActivitiesStatusFactory
		{ get { return activitiesStatusFactory; } }

		public ActivitiesReckoningFactory ActivitiesReckoningFactory
		{ get { return activitiesReckoningFactory; } }

		public TradingFactory TradingFactory
		{ get { return tradingFactory; } }
		
		public PersonGenerationFactory PersonGenerationFactory
		{ get { return personGenerationFactory; } }

		public AppointFactory AppointFactory
		{ get { return appointFactory; } }


		/// <summary>
		/// A field left unassigned in the inspector makes its getter return null, because no check
		/// is made here.
		/// </summary>
		[SerializeField]
		private TrainingMainFactory trainingSelectionMainFactory;

		[SerializeField]
		private SummariesFactory entitySummaryFactory;

		[SerializeField]
		private InventorySelectionFactory inventorySelectionFactory;

		[SerializeField]
		private ActivitiesStatusFactory activitiesStatusFactory;

		[SerializeField]
		private ActivitiesReckoningFactory activitiesReckoningFactory;

		[SerializeField]
		private TradingFactory tradingFactory;

		[SerializeField]
		private PersonGenerationFactory personGenerationFactory;

		[SerializeField]
		private AppointFactory appointFactory;

		private void OnValidate() 
		{
		
		}
	}
}
