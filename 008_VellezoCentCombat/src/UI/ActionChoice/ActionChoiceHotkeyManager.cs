/*
 * Switches the hotkeys of every action button a container reports on or off, asking the container
 * anew on each call, so buttons added or removed between calls are picked up.
 */
namespace Vellezo.Cent.Combat.UI.ActionChoice
{
    internal class ActionChoiceHotkeyManager
    {
        public void EnableHotkeys(IActionButtonsContainer actionButtonsContainer)
        {
            foreach (ActionButton button in actionButtonsContainer.GetContainedActionButtons())
            {
                button.EnableHotkey();
            }
        }

        public void DisableHotkeys(IActionButtonsContainer actionButtonsContainer)
        {
            foreach (ActionButton button in actionButtonsContainer.GetContainedActionButtons())
            {
                button.DisableHotkey();
            }
        }
    }
} // Vellezo.Cent.Combat.UI.ActionChoice
