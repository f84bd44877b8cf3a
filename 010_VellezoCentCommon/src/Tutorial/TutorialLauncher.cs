/*
 * Launches a tutorial when any serialized trigger requests it. Only one tutorial runs at a time: a
 * request while a controller exists is ignored, and that controller's Closed event clears it,
 * detaches the handler and closes the container so the next request starts afresh.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using System;
    using UnityEngine;

    public class TutorialLauncher : MonoBehaviour
    {
        [SerializeField]
        [Tooltip("The factory of the tutorial to launch")]
        private TutorialFactory factory = null;
        [SerializeField]
        private TutorialContainer container = null;
        [SerializeField]
        private TutorialTriggerWrapper[] triggerWrappers = null;

        private TutorialController currentController = null;

        public event EventHandler Launched;

        private void Awake()
        {
            foreach (var wrapper in this.triggerWrappers)
            {
                wrapper.GetTrigger().TutorialRequested += Trigger_TutorialRequested;
            }
        }

        private void Trigger_TutorialRequested(object sender, EventArgs e)
        {
            // currentController is the only running-state flag; it is set before the container
            // opens and Launched fires.
            if (this.currentController == null)
            {
                this.currentController = this.factory.MakeController(this.container);
                this.currentController.Closed += CurrentController_Closed;
                this.container.Open();
                Launched?.Invoke(this, null);
            }
        }

        private void CurrentController_Closed(object sender, EventArgs e)
        {
            // Detaching first means a later Closed from the old controller no longer reaches this
            // handler.
            this.currentController.Closed -= CurrentController_Closed;
            this.currentController = null;
            this.container.Close();
        }

        private void OnValidate()
        {
        }
    }
}
