using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedGameBrowsingFactory : ScriptableObject
    {
        [SerializeField]
        private ArchivedGameView viewPrefab;
        [SerializeField]
        private PrincipalesRankTable principalesRanks;
        [SerializeField]
        private SceneChanger toMainMenu;
        [SerializeField]
        [Tooltip("The component used to invoke a request so Save or Browse an archived past game")]
        private ArchivedGameInvoker archivedGameInvoker;
        [SerializeField]
        private SignalBroadcaster gameAbandonedBroadcaster;
        public ArchivedGameController MakeController(ArchivedPlayer archivedPlayer, bool isGameOver)
        {
            IArchivedGameView view = Instantiate(viewPrefab);
            return MakeController(archivedPlayer, view, isGameOver);
        }

        public ArchivedGameController MakeController(ArchivedPlayer archivedPlayer, IArchivedGameView view, bool isGameOver)
        {
            ArchivedGameHelper helper;
            if (isGameOver)
            {
                helper = new ArchivedGameHelper(new ArchivedGameCloserOver(toMainMenu, gameAbandonedBroadcaster))
                {
                    RequireCloseConfirm = true,
                    CanSave = true
                };
            }
            else
            {
                helper = new ArchivedGameHelper(new ArchivedGameCloser(view));
            }
            ArchivedGameModel model = new ArchivedGameModel(archivedPlayer, principalesRanks, archivedGameInvoker, helper);
            ArchivedGameController controller = new ArchivedGameController(view, model);
            return controller;
        }

#if UNITY_EDITOR
        private void OnValidate()
        {
        }
#endif
    }
}
