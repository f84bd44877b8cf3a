/*
 * Carries one scene opening request: the scene name and a command to run after the scene change.
 * Both values are set only by the constructor.
 */
using Vellezo.Cent.Common.Commands;
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.Management
{
    public class SceneOpeningEventArgs : EventArgs
    {
        public SceneOpeningEventArgs(string sceneName, ICommand afterSceneChangeCommand)
        {
            SceneName = sceneName;
            AfterSceneChangeCommand = afterSceneChangeCommand;
        }

        public string SceneName
        {
            get; private set;
        }

        public ICommand AfterSceneChangeCommand
        {
            get; private set;
        }
    }
}
