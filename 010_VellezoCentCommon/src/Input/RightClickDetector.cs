/*
 * Raises RightClicked, with null event arguments, when the UI event system reports a right-button
 * click on this object; clicks with other buttons are ignored.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Vellezo.Cent.Common.Input
{
    public class RightClickDetector : MonoBehaviour, IPointerClickHandler
    {
        public event EventHandler RightClicked;


        public void OnPointerClick(PointerEventData pointerEventData)
        {
            if (IsRightClick(pointerEventData))
            {
                this.RightClicked?.Invoke(this, null);
            }
        }


        private bool IsRightClick(PointerEventData eventData)
        {
            return eventData.button == PointerEventData.InputButton.Right;
        }
    }
}
