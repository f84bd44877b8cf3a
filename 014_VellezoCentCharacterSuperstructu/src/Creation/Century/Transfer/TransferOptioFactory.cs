/*
 * Scene component that wires up the optio transfer screen on Awake. It builds the model from its
 * serialized settings, optio rank, helpers factory, entity accessor and scene changer. It then
 * instantiates the view prefab and hands the view and the model to a controller.
 */
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.UI.Transfer;
using Vellezo.Cent.Common.Management;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
	public class TransferOptioFactory : MonoBehaviour
	{
		[SerializeField]
		private TransferOptioConfiguration transferOptioSettings;
		[SerializeField]
		private PersonGenerationHelpersFactory personGenerationHelpersFactory;
		[SerializeField]
		private PrincipalisRank rankOptio;
		[Space]
		[SerializeField]
		private TransferOptioView viewPrefab;
		[Space]
		[SerializeField]
		private EntityAccessor entityAccessor;
		[Space]
		[SerializeField]
		private SceneChanger nextScene;

		void Awake()
		{
			TransferOptioModel model = new TransferOptioModel(transferOptioSettings, rankOptio,
				personGenerationHelpersFactory, entityAccessor, nextScene);
			// The controller is not stored; it stays reachable through the view event handlers it
			// subscribes to in its constructor.
			new TransferOptioController(Instantiate(viewPrefab), model);
		}

		void OnValidate()
		{
		}
	}
}
