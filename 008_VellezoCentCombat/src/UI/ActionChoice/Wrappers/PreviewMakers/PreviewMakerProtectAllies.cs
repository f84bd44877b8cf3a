/*
 * Sets up the protect-allies button with a no-roll modifier presentation, a command built for the
 * current aim and the action's tooltip; there is no cooldown check or branching.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Modifiers;
using UnityEngine.Events;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers {
    public class PreviewMakerProtectAllies : IPreviewMaker {
        ActionTypeProtectAllies actionType;
        ActionButton concreteActionButton;

        public PreviewMakerProtectAllies(
                ActionTypeProtectAllies actionType,
                ActionButton concreteActionButton) {
            this.actionType = actionType;
            this.concreteActionButton = concreteActionButton;
        }

        public void MakePreview(
                ActionAim aim, IActionRunner actionRunner, 
                System.Func<IActionCommand, UnityAction> ActionMakerFunc) {
            // Built only from the message container, so nothing shown here depends on the selected
            // target.
            var modifierPresentationMaker = new ModifierPresentationMakerNoRoll(actionType.MessageContainer);
            concreteActionButton.SetModifierPresentationMaker(modifierPresentationMaker);
            // The command still gets the full aim, target included, even though the presentation
            // ignores it.
            concreteActionButton.SetAction(
                ActionMakerFunc.Invoke(
                    actionType.MakeCommand(actionRunner, aim)));
            concreteActionButton.SetActionTooltipComposer(
                actionType.MakeTooltipComposer());
        }
    }
}
