/*
 * Reads and writes video settings directly with no caching. Full screen goes straight to Unity's
 * Screen.fullScreen. VSync goes through the tracker, which also saves it as a preference.
 */
using UnityEngine;

namespace Vellezo.Cent.Options
{
    public class OptionsVideoModel
    {
        private VSyncTracker vSyncTracker;

        public OptionsVideoModel(VSyncTracker vSyncTracker)
        {
            this.vSyncTracker = vSyncTracker;
        }

        public bool FullScreen
        {
            get
            {
                return Screen.fullScreen;
            }

            set
            {
                Screen.fullScreen = value;
            }
        }

        public bool VSync
        {
            get
            {
                return vSyncTracker.GetVSync();
            }
            set
            {
                vSyncTracker.ChangeVSync(value);
            }
        }
    }
}
