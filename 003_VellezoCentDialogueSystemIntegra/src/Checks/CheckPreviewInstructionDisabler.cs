/*
 * Turns off the "show check instruction" option once the player has seen both the check preview
 * tooltip and the instruction. The two flags can be set in either order, and the option is
 * disabled by whichever call completes the pair.
 */
using Vellezo.Cent.Common.Options;
using System;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Checks
{
    public class CheckPreviewInstructionDisabler : ScriptableObject
    {
        [SerializeField]
        private OptionOnOff showCheckInstructionOption;

        /// <summary>
        /// The flags are not serialized, so they are not saved with the asset.
        /// </summary>
        [NonSerialized]
        private bool tooltipDisplayed = false;
        [NonSerialized]
        private bool instructionDisplayed = false;

        public void RegisterTooltipDisplayed()
        {
            tooltipDisplayed = true;
            // The option is disabled only when it is still enabled and the other event has already
            // been recorded.
            if (showCheckInstructionOption.IsEnabled() && instructionDisplayed)
            {
                showCheckInstructionOption.Disable();
            }
        }

        public void RegisterInstructionDisplayed()
        {
            instructionDisplayed = true;
            if (showCheckInstructionOption.IsEnabled() && tooltipDisplayed)
            {
                showCheckInstructionOption.Disable();
            }
        }

        private void OnValidate()
        {
        }
    }
}
