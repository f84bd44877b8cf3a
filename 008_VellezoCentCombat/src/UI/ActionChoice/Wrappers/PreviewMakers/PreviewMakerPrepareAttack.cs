/*
 * Sets up the prepare-attack button. After a cooldown check that can end the method early, the
 * kind of modifier presentation depends on whether the performer is undisturbed. Then the command
 * and tooltip for the current aim are attached.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Modifiers;
using UnityEngine.Events;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Types;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers {
    public class PreviewMakerPrepareAttack : IPreviewMaker {
        ActionTypePrepareAttack actionType;
        ActionButton concreteActionButton;
        
        public PreviewMakerPrepareAttack(
                ActionTypePrepareAttack actionType,
                ActionButton concreteActionButton) {
            this.actionType = actionType;
            this.concreteActionButton = concreteActionButton;
        }

        public void MakePreview(
                ActionAim aim, IActionRunner actionRunner, 
                System.Func<IActionCommand, UnityAction> ActionMakerFunc) {
            var cooldownBlocker = new CooldownBlocker(aim.Performer, actionType);
            // Returning here leaves the button in its cooldown-blocked state with no new
            // presentation, action or tooltip.
            if (cooldownBlocker.BlockIfCooldown(concreteActionButton)) {
                return;
            }
            // Only the performer goes into this support object; the target takes no part in the
            // preview.
            var actionSupport = new ActionSupportPrepareAttack(aim.Performer, actionType.SupportData);
            IModifierPresentationMaker modifierPresentationMaker;

            // When undisturbed, the presentation is built without any roller modifiers and no
            // roller is created.
            if (actionSupport.IsUndisturbed()) {
                modifierPresentationMaker = new ModifierPresentationMakerUndisturbable(actionType.MessageContainer);
            }
            else {
                // Otherwise a roller is made just to pass its modifiers into the same presentation
                // type.
                var actionRoller = actionSupport.MakeActionRoller();
                modifierPresentationMaker =
                    new ModifierPresentationMakerUndisturbable(
                        actionType.MessageContainer,
                        actionRoller.Modifiers);
            }
            concreteActionButton.SetModifierPresentationMaker(modifierPresentationMaker);
            concreteActionButton.SetAction(
                ActionMakerFunc.Invoke(actionType.MakeCommand(actionRunner, aim)));
            concreteActionButton.SetActionTooltipComposer(
                actionType.MakeTooltipComposer());
        }
    }
}
