/*
 * Carries out main menu actions by delegating each to one collaborator. New game goes to the
 * launcher, load to the persistence invoker's manual load, archive browsing to the archive
 * invoker, and quit to a quit manager.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.Common.Persistence;
using Vellezo.Cent.Quitting;
using Vellezo.Cent.Starting;

namespace Vellezo.Cent.Menus
{
    public class MainMenuModel
    {
        private NewGameLauncher gameLauncher;
        private PersistenceInvoker persistenceInvoker;
        private ArchivedGameInvoker archivedGameInvoker;
        private IQuitManager quitManager;

        public MainMenuModel(NewGameLauncher gameLauncher, PersistenceInvoker persistenceInvoker, ArchivedGameInvoker archivedGameInvoker)
        {
            this.gameLauncher = gameLauncher;
            this.persistenceInvoker = persistenceInvoker;
            this.archivedGameInvoker = archivedGameInvoker;

            // The quit manager is obtained from the factory when the model is built, rather than
            // passed in by the caller like the other collaborators.
            quitManager = QuitManagerFactory.CreateQuitManager();
        }

        public void NewGame()
        {
            gameLauncher.Launch();
        }

        public void LoadGame()
        {
            persistenceInvoker.OnLoadManualRequest();
        }

        public void ArchiveSelection()
        {
            archivedGameInvoker.OnLoadRequest();
        }

        public void Quit()
        {
            quitManager.Quit();
        }
    }
}
