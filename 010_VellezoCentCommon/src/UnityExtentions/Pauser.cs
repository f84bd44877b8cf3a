/*
 * Sets Time.timeScale to 0 while at least one enabled Pauser exists and restores the earlier scale
 * when the last one is disabled. Static fields share this count across all instances.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.UnityExtentions
{
    public class Pauser : MonoBehaviour
    {
        private static float previousTimeScale = 0.0f;
        private static int openPausers = 0;
        private static readonly object pauserLock = new object();


        private void OnEnable()
        {
            lock (pauserLock)
            {
                ++openPausers;
                if (openPausers == 1)
                {
                    // Only the first pauser saves the scale, so nested pausers never save 0 over a
                    // real value such as 1.
                    previousTimeScale = Time.timeScale;
                    Time.timeScale = 0.0f;
                }
            }
        }

        private void OnDisable()
        {
            lock (pauserLock)
            {
                --openPausers;
                if (openPausers == 0)
                {
                    Time.timeScale = previousTimeScale;
                    previousTimeScale = 0.0f;
                }
            }
        }
    }
}
