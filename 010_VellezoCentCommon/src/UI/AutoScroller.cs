/*
 * Watches a scrollbar's handle size each frame. When the size changes, it moves the scrollbar
 * value toward 0 at speed units per second until it reaches 0. The two flags carry that request
 * across frames: a size change sets it, and reaching 0 clears it.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Vellezo.Cent.Common.UI {
	public class AutoScroller : MonoBehaviour
	{
        [SerializeField, Tooltip("Scrollbar to auto scroll")]
        private Scrollbar scrollbar;

        [SerializeField, Tooltip("Scroll speed")]
        private float speed;

        private float lastScrollbarSize;
        private bool autoscrollRequired;
        private bool autoScrollCompleted;

        private void Start()
        {
            lastScrollbarSize = scrollbar.size;
            autoscrollRequired = false;
            autoScrollCompleted = false;
        }

        private void Update()
        {
            if(!Mathf.Approximately(scrollbar.size, lastScrollbarSize))
            {
                //the scrollbar has changed size, so the scroll must be corrected
                lastScrollbarSize = scrollbar.size;
                autoscrollRequired = true;
            }

            // This is recomputed every frame. Once the value is at 0 the request is dropped, so
            // scrolling away afterwards does not start a new auto scroll until the size changes
            // again.
            autoScrollCompleted = Mathf.Approximately(scrollbar.value, 0.0f);

            if (autoscrollRequired && !autoScrollCompleted)
            {
                // For example, speed 2 at 60 frames per second moves about 0.033 per frame, so a
                // full scroll from 1 to 0 takes half a second.
                float scrollSpeedByTime = speed * Time.deltaTime;
                // Layouts are rebuilt first so the new value applies to the current content size.
                Canvas.ForceUpdateCanvases();
                scrollbar.value = Mathf.MoveTowards(scrollbar.value, 0, scrollSpeedByTime);
            }
            else if(autoScrollCompleted)
            {
                autoscrollRequired = false;
            }
        }

        private void OnValidate()
        {

        }
    }
}
