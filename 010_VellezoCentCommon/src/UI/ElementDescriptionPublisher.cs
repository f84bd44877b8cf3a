/*
 * Shows in one text field the description that any of the configured repeaters last asked to
 * publish. Handlers are attached in Awake and detached in OnDestroy over the same array, so
 * repeaters stop calling into this object once it is destroyed.
 */
using Vellezo.Cent.Common.General;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Behaviour to display a description corresponding 
    /// to the element that was last hovered with the cursor
    /// </summary>
    public class ElementDescriptionPublisher : MonoBehaviour
    {
        [SerializeField] private ElementDescriptionRepeater[] repeaters;
        [SerializeField] private TMP_Text txtDescription;

        private void Awake()
        {
            foreach (ElementDescriptionRepeater repeater in repeaters)
            {
                repeater.PublishDescriptionRequested += Repeater_PublishDescriptionRequested;
            }
        }

        private void OnDestroy()
        {
            foreach (ElementDescriptionRepeater repeater in repeaters)
            {
                repeater.PublishDescriptionRequested -= Repeater_PublishDescriptionRequested;
            }
        }

        private void Repeater_PublishDescriptionRequested(object sender, string description)
        {
            // Each request overwrites the previous text; nothing clears it.
            txtDescription.SetText(description);
        }

        private void OnValidate()
        {
        }
    }
}
