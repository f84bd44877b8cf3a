using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace PixelCrushers
{

    /// <summary>
    /// Which operation is being performed.
    /// </summary>
    public enum SceneValidationMode
    {
        /// <summary>
        /// Distinguishes a plain scene load from loading a save or restarting.
        /// </summary>
        LoadingScene,
        LoadingSavedGame,
        RestartingGame
    }
}
