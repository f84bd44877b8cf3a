/*
 * Component that republishes an element's description through PublishDescriptionRequested whenever
 * its HoverTrigger reports a hover.
 */
using System;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    public class ElementDescriptionRepeater : MonoBehaviour
    {
        public event EventHandler<string> PublishDescriptionRequested;

        private void Awake()
        {
            // Subscribed in Awake and removed in OnDestroy, so the trigger stops calling this
            // handler once the component is destroyed.
            this.trigger.Hovered += this.Trigger_Hovered;
        }


        private void OnDestroy()
        {
            this.trigger.Hovered -= this.Trigger_Hovered;
        }


        private void Trigger_Hovered(object sender, EventArgs e)
        {
            // The description is read at hover time rather than cached.
            this.PublishDescriptionRequested?.Invoke(this, this.elementDescription.Description);
        }


        private void OnValidate()
        {
        }


        [SerializeField] private HoverTrigger trigger;
        [SerializeField] private ElementDescription elementDescription;
    }
}
