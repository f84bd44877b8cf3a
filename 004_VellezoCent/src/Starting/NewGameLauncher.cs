/*
 * Starts a new game in two steps, in this order: reset every ID sequence, then switch to the scene
 * held by the injected SceneChanger.
 */
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Persistence;

namespace Vellezo.Cent.Starting
{
    public class NewGameLauncher
    {
        private SceneChanger toNewGameScene;

        public NewGameLauncher(SceneChanger toNewGameScene)
        {
            this.toNewGameScene = toNewGameScene;
        }

        public void Launch()
        {
            IdSequenceResetter.ResetAll();
            toNewGameScene.GoToDestinationScene();
        }
    }
}
