/*
 * Holds, in one ScriptableObject asset, the references every Operation phase shares, exposed
 * read-only for OperationFactory when it builds the view, the controller and the model.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Operation.UI;

using UnityEngine;

namespace Vellezo.Cent.Operation
{
	/// <summary>
	/// The initialization objects needed by all Operation phases.
	/// </summary>
	public class OperationInitializationSupport : ScriptableObject
	{
		/// <summary>
		/// The prefab that OperationFactory.MakeView clones for each phase.
		/// </summary>
		[SerializeField] private OperationView operationView;

		[Header("Subsection factories")]
		[SerializeField] private OperationSubControllersFactory subFactories;

		[Header("Accessors")]
		[SerializeField] private EntityAccessor entityAccessor;

		/// <summary>
		/// OperationModel subscribes to this broadcaster's Signalling event and adds one to the
		/// battle goal count for each signal.
		/// </summary>
		[Header("Broadcasters")]
		[SerializeField] private SignalBroadcaster battleGoalReachedBroadcaster;

		/// <summary>
		/// Both go into the PhasesCoreModel that OperationFactory.MakeModel builds, together with
		/// the entity accessor.
		/// </summary>
		[Header("Century Size related")]
		[SerializeField] private DisbandWrapper disbandWrapper;
		[SerializeField] private CenturySizeWarning centurySizeWarning;

		public OperationView OperationView { get => operationView; }
		public OperationSubControllersFactory SubFactories { get => subFactories; }
		public EntityAccessor EntityAccessor { get => entityAccessor; }
		public SignalBroadcaster BattleGoalReachedBroadcaster { get => battleGoalReachedBroadcaster; }
		public DisbandWrapper DisbandWrapper { get => disbandWrapper; }
		public CenturySizeWarning CenturySizeWarning { get => centurySizeWarning; }

		private void OnValidate()
		{
		}
	}
}
