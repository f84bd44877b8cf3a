/*
 * Builds a video options controller for a given view, giving each new model the same VSync tracker
 * asset.
 */
using UnityEngine;

namespace Vellezo.Cent.Options
{
    public class OptionsVideoFactory : ScriptableObject
    {
        [SerializeField] private VSyncTracker vSyncTracker;

        public OptionsVideoController MakeOptionsVideo(IOptionsVideoView view)
        {
            OptionsVideoModel videoModel = new OptionsVideoModel(vSyncTracker);
            return new OptionsVideoController(view, videoModel);
        }

        void OnValidate()
        {
        }
    }
}
