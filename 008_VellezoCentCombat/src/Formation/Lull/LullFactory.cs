/*
 * Builds a lull with its model and controller from serialized settings, deciding from the lull
 * count and the lull type whether saving is allowed and whether this is a bis lull. The controller
 * opens its view through the container and starts the lull in its constructor.
 */
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Persistence;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class LullFactory : ScriptableObject
	{
		[SerializeField] private MainFormationConfiguration formationSettings;
		[SerializeField] private PersistenceInvoker persistenceInvoker;
		[SerializeField] private SignalBroadcaster gameAbandonedBroadcaster;
		[SerializeField, Tooltip("If the user saves during the Lull, go to this scene after saving")] private SceneChanger afterSaveDestination;


		public LullController MakeController(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation, IBattleViewContainer viewContainer, int lullCount, LullType lullType)
		{
			// Saving is allowed every SaveLullsPeriod lulls: with a period of 3, lull 6 can save
			// and lull 7 cannot. The period must be nonzero. The first lull of a double is always
			// excluded.
			bool canSave = lullCount % formationSettings.SaveLullSettings.SaveLullsPeriod == 0;
			canSave = canSave && !(lullType == LullType.FirstOfDouble);

			// Only the last lull of a double lull is bis, so it alone skips rotation.
			bool isBis = lullType == LullType.LastOfDouble;
			var model = new LullModel(new Lull(playerFormation, enemyFormation, new LullHelpersFactory(formationSettings), isBis), canSave, persistenceInvoker, gameAbandonedBroadcaster);
			model.SetAfterSaveDestination(afterSaveDestination);

			return new LullController(viewContainer.OpenLull(), model);
		}


		private void OnValidate()
		{
		}
	}
}
