/*
 * Broadcasts scene opening requests to its subscribers and reports the name of the last loaded
 * scene. OpenScene wraps the name and an after-change command into SceneOpeningEventArgs; when
 * there is no subscriber, the request is dropped.
 */
using Vellezo.Cent.Common.Commands;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Vellezo.Cent.Common.Management
{
    public class SceneRequestChannel : ScriptableObject
    {
        public event EventHandler<SceneOpeningEventArgs> SceneOpeningRequested;

        public void OpenScene(string sceneName)
        {
            // CommandNull is passed when the caller gives no follow-up command, so the args never
            // carry a null command from this overload.
            SceneOpeningRequested?.Invoke(this, new SceneOpeningEventArgs(sceneName, new CommandNull()));
        }

        public void OpenScene(string sceneName, ICommand afterSceneChangeCommand)
        {
            SceneOpeningRequested?.Invoke(this, new SceneOpeningEventArgs(sceneName, afterSceneChangeCommand));
        }

        public string GetCurrentSecondarySceneName()
        {
            // With only one scene loaded there is no secondary scene, so an empty string is
            // returned; otherwise the method returns the name of the last scene in load order.
            if(SceneManager.sceneCount < 2)
            {
                return string.Empty;
            }

            return SceneManager.GetSceneAt(SceneManager.sceneCount - 1).name;
        }
    }
}
