/*
 * Sets up the continue button: it takes the action type's color, hides any modifier presentation
 * and gets the command and tooltip for the current aim.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Types;
using UnityEngine.Events;
using System;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers {
    public class PreviewMakerContinue : IPreviewMaker {
        ActionTypeContinue actionType;
        ActionButton concreteActionButton;

        public PreviewMakerContinue(
                ActionTypeContinue actionType,
                ActionButton concreteActionButton) {
            this.actionType = actionType;
            this.concreteActionButton = concreteActionButton;
        }

        public void MakePreview(
                ActionAim aim, IActionRunner actionRunner,
                Func<IActionCommand, UnityAction> ActionMakerFunc) {
            // The colour is reapplied on every preview, not only at creation.
            concreteActionButton.SetBtnColor(actionType.ActionButtonColor);
            // Nothing is rolled for this action, so no modifiers are shown.
            concreteActionButton.HideModifierPresentation();
            concreteActionButton.SetAction(
                ActionMakerFunc.Invoke(actionType.MakeCommand(actionRunner, aim)));
            concreteActionButton.SetActionTooltipComposer(
                actionType.MakeTooltipComposer());
        }
    }
}
