using System;
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using UnityEngine.Events;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers
{
    /// <summary>
    /// Fills the buttons of an action with its command, modifiers and tooltip for the given aim.
    /// </summary>
    public interface IPreviewMaker
    {
        void MakePreview(ActionAim aim, IActionRunner actionRunner, Func<IActionCommand, UnityAction> ActionMakerFunc);
    }
}
