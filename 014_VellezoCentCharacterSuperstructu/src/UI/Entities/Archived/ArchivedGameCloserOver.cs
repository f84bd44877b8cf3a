using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.Management;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    /// <summary>
    /// Broadcasts the game abandoned signal and changes the scene to the main menu
    /// </summary>
    public class ArchivedGameCloserOver : IArchivedGameCloser
    {
        private SignalBroadcaster gameAbandonedBroadcaster;
        private SceneChanger toMainMenu;

        public ArchivedGameCloserOver(SceneChanger toMainMenu, SignalBroadcaster gameAbandonedBroadcaster)
        {
            this.gameAbandonedBroadcaster = gameAbandonedBroadcaster;
            this.toMainMenu = toMainMenu;
        }

        public void Close()
        {
            gameAbandonedBroadcaster.OnSignal();
            toMainMenu.GoToDestinationScene();
        }
    }
}
