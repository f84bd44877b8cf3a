/*
 * Sets up the defensive focus button with a no-roll modifier presentation, a command built for the
 * current aim and the action's tooltip. Unlike the intimidate and prepare-attack makers, it checks
 * no cooldown.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Modifiers;
using UnityEngine.Events;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers {
    public class PreviewMakerDefensiveFocus : IPreviewMaker {
        ActionTypeDefensiveFocus actionType;
        ActionButton concreteActionButton;

        public PreviewMakerDefensiveFocus(
                ActionTypeDefensiveFocus actionType,
                ActionButton concreteActionButton) {
            this.actionType = actionType;
            this.concreteActionButton = concreteActionButton;
        }

        public void MakePreview(
                ActionAim aim, IActionRunner actionRunner, 
                System.Func<IActionCommand, UnityAction> ActionMakerFunc) {
            // The no-roll presentation takes only the message container; no roller or modifier
            // list is involved.
            var modifierPresentationMaker = new ModifierPresentationMakerNoRoll(actionType.MessageContainer);
            concreteActionButton.SetModifierPresentationMaker(modifierPresentationMaker);
            concreteActionButton.SetAction(
                ActionMakerFunc.Invoke(
                    actionType.MakeCommand(actionRunner, aim)));
            concreteActionButton.SetActionTooltipComposer(
                actionType.MakeTooltipComposer());
        }
    }
}
