using Vellezo.Cent.Combat.Actions;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers
{
    /// <summary>
    /// The controls through which the player chooses one action type.
    /// </summary>
    public interface IUIWrapper
    {
        void DestroyControl();
        void PreviewCommand(IActionRunner actionRunner, ActionAim aim);
    }
}
