namespace Vellezo.Cent.Combat.UI.ActionChoice
{
    /// <summary>
    /// A panel whose action buttons get their hotkeys switched together.
    /// </summary>
    public interface IActionButtonsContainer
    {
        ActionButton[] GetContainedActionButtons();
    }
}
