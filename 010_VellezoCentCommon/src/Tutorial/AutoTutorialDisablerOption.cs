/*
 * Implements the disabling step by turning off the serialized on/off option each time the sibling
 * TutorialLauncher raises Launched.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using Vellezo.Cent.Common.Options;
    using UnityEngine;

    public class AutoTutorialDisablerOption : AutoTutorialDisabler
    {
        [SerializeField]
        private OptionOnOff tutorialTrainingOption = null;

        protected override void DisableAutoTutorial()
        {
            this.tutorialTrainingOption.Disable();
        }

        private void OnValidate()
        {
        }
    }
}
