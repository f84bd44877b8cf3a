/*
 * Shows a blocking canvas group while a tutorial container is open and hides it when the container
 * closes, by subscribing to the container's Opened and Closed events in Awake.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using Vellezo.Cent.Common.UI;
    using System;
    using UnityEngine;

    public class TutorialBlocker : MonoBehaviour
    {
        [SerializeField]
        private TutorialContainer container = null;
        [SerializeField]
        [Tooltip("The Canvas Group used to activate/deactivate this blocker")]
        private CanvasGroup cgBlocker = null;

        /// <summary>
        /// Events raised before this Awake runs are not seen, so until then the canvas group keeps
        /// its authored state.
        /// </summary>
        private void Awake()
        {
            this.container.Opened += Container_Opened;
            this.container.Closed += Container_Closed;
        }

        private void Container_Opened(object sender, EventArgs e)
        {
            CanvasGroupManipulator.Show(this.cgBlocker);
        }

        private void Container_Closed(object sender, EventArgs e)
        {
            CanvasGroupManipulator.Hide(this.cgBlocker);
        }

        private void OnValidate()
        {
        }
    }
}
