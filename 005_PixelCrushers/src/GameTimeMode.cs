using UnityEngine;

namespace PixelCrushers
{

    /// <summary>
    /// Which clock mode to use.
    /// </summary>
    public enum GameTimeMode
    {

        /// <summary>
        /// Use Unity's standard Time class, which is affected by Time.timeScale.
        /// </summary>
        UnityStandard,

        /// <summary>
        /// Use system time.
        /// </summary>
        Realtime,

        /// <summary>
        /// Manually advance the time.
        /// </summary>
        Manual
    }
}
