using Vellezo.Cent.Common.Commands;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Vellezo.Cent.Common.Management
{
    /// <summary>
    /// Loads one additive secondary scene at a time, replacing the previous one behind a fade.
    /// </summary>
    public class SecondarySceneLoader : MonoBehaviour
    {
        [SerializeField]
        private LoadPresenterSceneChange loadPresenter;
        [SerializeField]
        private LoadingSignaller secondarySceneLoadingSignaller;

        private bool loading;
        private Scene activeSecondaryScene;

        private SceneRequestChannel sceneRequestChannel;

        /// <summary>
        /// Must be called before any request is made, and before OnDestroy, which unsubscribes from
        /// this channel.
        /// </summary>
        public void InitRequestChannel(SceneRequestChannel sceneRequestChannel)
        {
            this.sceneRequestChannel = sceneRequestChannel;
            this.sceneRequestChannel.SceneOpeningRequested += SceneRequestChannel_SceneOpeningRequested;
        }

        public Scene GetActiveSecondaryScene()
        {
            return activeSecondaryScene;
        }

        private void Awake()
        {
            loading = false;
        }

        private void Start()
        {
        }

        private void OnDestroy()
        {
            sceneRequestChannel.SceneOpeningRequested -= SceneRequestChannel_SceneOpeningRequested;
        }

        private void SceneRequestChannel_SceneOpeningRequested(object sender, SceneOpeningEventArgs e)
        {
            LoadScene(e.SceneName, e.AfterSceneChangeCommand);
        }

        private void LoadScene(string sceneName, ICommand afterLoadCommand)
        {
            // Requests made during a load are dropped, not queued.
            if (loading)
            {
                return;
            }
            loading = true;

            StartCoroutine(Load(sceneName, afterLoadCommand));
        }

        private IEnumerator Load(string sceneName, ICommand afterLoadCommand)
        {
            // Signals first so input is blocked for the whole fade and load.
            secondarySceneLoadingSignaller.SignalLoading();

            yield return StartCoroutine(loadPresenter.LoadingStart());

            // The default Scene has a null name, so no unload happens before the first secondary
            // scene exists.
            if (!string.IsNullOrEmpty(activeSecondaryScene.name))
            {
                // Unloads the active scene, which SetProperActiveScene made the previous secondary
                // one.
                yield return SceneManager.UnloadSceneAsync(SceneManager.GetActiveScene().buildIndex);
            }

            yield return StartCoroutine(LoadAdditiveScene(sceneName));    

            // Fades back in only after the new scene is active.
            yield return StartCoroutine(loadPresenter.LoadingFinish());

            // Runs after the fade, then ends the loading signal and clears the flag so new
            // requests are accepted.
            afterLoadCommand.Execute();
            secondarySceneLoadingSignaller.SignalLoadingFinished();
            loading = false;
        }

        private IEnumerator LoadAdditiveScene(string sceneName)
        {
            AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);
            do
            {
                // Each iteration waits at least one frame through MarkProgress, so the loop does
                // not spin.
                yield return StartCoroutine(loadPresenter.MarkProgress(asyncLoad.progress));
            } while (!asyncLoad.isDone);
            SetProperActiveScene();
        }

        private void SetProperActiveScene()
        {
            //The activeScene is set here by the loader, and not by the scene by itself when it finishes loading because this
            //way we secure that when the EventSystem instance is created, it'll automatically be placed in the active scene.
            //If the scene is set as active when it finishes loading on its own, and it takes a non-deterministic time,
            //the EventSystem instance may end up in the previously active scene (before the previous scene change),
            //that is post-changed to a cached dontdestroyonload object.

            activeSecondaryScene = SceneManager.GetSceneAt(SceneManager.sceneCount - 1);
            // The scene loaded last is taken to be the new one.
            SceneManager.SetActiveScene(activeSecondaryScene);
        }

        private void OnValidate()
        {
        }
    }
}
