/*
 * Builds the main menu in Awake. It creates a new-game launcher pointed at the player-creation
 * scene, and a model holding that launcher with the persistence and archive invokers. It then
 * creates a controller tying the model to the scene's view. The controller is not stored; the
 * view's event subscriptions keep it reachable.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Persistence;
using Vellezo.Cent.Options;
using Vellezo.Cent.Starting;
using Vellezo.Cent.UI.Menus;
using UnityEngine;

namespace Vellezo.Cent.Menus
{
    public class MainMenuFactory : MonoBehaviour
    {
        [SerializeField] private MainMenuView view;

        [Space]

        [SerializeField] private PersistenceInvoker persistenceInvoker;
        [SerializeField] private ArchivedGameInvoker archivedGameInvoker;

        [Space]

        [SerializeField] private SceneChanger toPlayerCreation;

        [Space]

        [SerializeField] private OptionsMainFactory optionsMainFactory;

        private void Awake()
        {
            NewGameLauncher newGameLauncher = new NewGameLauncher(toPlayerCreation);
            MainMenuModel model = new MainMenuModel(newGameLauncher, persistenceInvoker, archivedGameInvoker);
            new MainMenuController(view, model, optionsMainFactory);
        }

        void OnValidate()
        {
        }
    }
}
