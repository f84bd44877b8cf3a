/*
 * Static helpers that switch a CanvasGroup between fully visible and interactive, and fully
 * transparent with raycasts and interaction turned off.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    public static class CanvasGroupManipulator
    {
        public static void Show(CanvasGroup canvasGroup)
        {
            canvasGroup.alpha = 1.0f;
            canvasGroup.blocksRaycasts = true;
            canvasGroup.interactable = true;
        }

        /// <summary>
        /// Only alpha changes, so a group hidden with Hide stays non-interactive and lets raycasts
        /// pass.
        /// </summary>
        public static void MakeOnlyVisible(CanvasGroup canvasGroup)
        {
            canvasGroup.alpha = 1.0f;
        }

        public static void Hide(CanvasGroup canvasGroup)
        {
            canvasGroup.alpha = 0.0f;
            canvasGroup.blocksRaycasts = false;
            canvasGroup.interactable = false;
        }
    }
}
