/*
 * Performs overlay actions. Save, quick-save and load are passed to the persistence invoker. Exit
 * signals that the game was abandoned and then changes to the main menu scene.
 */
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Persistence;

namespace Vellezo.Cent.Menus.Overlay
{
    public class MenuOverlayModel
    {
        private PersistenceInvoker persistenceInvoker;
        private SignalBroadcaster gameAbandonedBroadcaster;
        private SceneChanger toMainMenu;

        public MenuOverlayModel(PersistenceInvoker persistenceInvoker, SignalBroadcaster gameAbandonedBroadcaster, SceneChanger toMainMenu)
        {
            this.persistenceInvoker = persistenceInvoker;
            this.gameAbandonedBroadcaster = gameAbandonedBroadcaster;
            this.toMainMenu = toMainMenu;
        }

        public void SaveRequest()
        {
            persistenceInvoker.OnSaveManualRequest();
        }

        public void SaveQuickRequest()
        {
            persistenceInvoker.OnSaveQuickRequest();
        }

        public void LoadRequest()
        {
            persistenceInvoker.OnLoadManualRequest();
        }

        public void ExitRequest()
        {
            // The abandonment signal is sent first, so listeners receive it before the main-menu
            // scene change is requested.
            gameAbandonedBroadcaster.OnSignal();
            toMainMenu.GoToDestinationScene();
        }
    }
}
