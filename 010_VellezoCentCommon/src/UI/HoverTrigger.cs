using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Fires events when a cursor enters or exits the area of contact of this object's attached Image
    /// </summary>
    [RequireComponent(typeof(UnityEngine.UI.Image))]
    public class HoverTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        /// <summary>
        /// Notifies when the cursor enters the area of contact of this object's attached Image
        /// </summary>
        public event EventHandler Hovered;
        /// <summary>
        /// Notifies when the cursor exits the area of contact of this object's attached Image (if it was within it)
        /// </summary>
        public event EventHandler Abandoned;

        /// <summary>
        /// Callback attached to Unity UI's pointer enter event, notifying when the cursor enters the area of contact
        /// </summary>
        /// <param name="eventData">Event data associated to the UI pointer entering event</param>
        public void OnPointerEnter(PointerEventData eventData)
        {
            // Raised once per entry; Unity's EventSystem decides the area from the raycast target.
            Hovered?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Callback attached to Unity UI's pointer exit event, notifying when the cursor exits the area of contact
        /// </summary>
        /// <param name="eventData">Event data associated to the UI pointer exiting event</param>
        public void OnPointerExit(PointerEventData eventData)
        {
            // Listeners can pair this with Hovered to hide what they showed.
            Abandoned?.Invoke(this, EventArgs.Empty);
        }
    }
}
