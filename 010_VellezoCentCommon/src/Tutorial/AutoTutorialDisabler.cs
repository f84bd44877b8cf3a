/*
 * Base for components that switch off an automatic tutorial once it launches: it listens to the
 * TutorialLauncher on the same GameObject and calls DisableAutoTutorial on each Launched event.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using System;
    using UnityEngine;

    [RequireComponent(typeof(TutorialLauncher))]
    [DisallowMultipleComponent]
    public abstract class AutoTutorialDisabler : MonoBehaviour
    {
        private void Awake()
        {
            GetComponent<TutorialLauncher>().Launched += AutotutorialDisabler_Launched;
        }

        private void AutotutorialDisabler_Launched(object sender, EventArgs e)
        {
            DisableAutoTutorial();
        }

        protected abstract void DisableAutoTutorial();
    }
}
