/*
 * Sets up an action button for Recoup Focus. If the performer is on cooldown, the blocker deals
 * with the button and nothing else is set. Otherwise the button gets a presenter that shows no
 * roll modifiers, an action running the command for the aim, and a tooltip composer.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Modifiers;
using System;
using UnityEngine.Events;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers
{
    // precon: concreteActionButton is fresh or cleaned from previous actions
    public class PreviewMakerRecoupFocus : IPreviewMaker
    {

        private ActionTypeRecoupFocus actionType;

        private ActionButton concreteActionButton;


        public PreviewMakerRecoupFocus(ActionTypeRecoupFocus actionType, ActionButton concreteActionButton)
        {
            this.actionType = actionType;
            this.concreteActionButton = concreteActionButton;
        }


        public void MakePreview
            (ActionAim aim, IActionRunner actionRunner, Func<IActionCommand, UnityAction> ActionMakerFunc)
        {
            CooldownBlocker blocker = new CooldownBlocker(aim.Performer, actionType);
            // Returning here leaves the button without a presenter, action or tooltip from this
            // maker. That relies on the precondition that the button was fresh or cleaned.
            bool isCooldown = blocker.BlockIfCooldown(concreteActionButton);

            if (isCooldown)
            {
                return;
            }


            // ----- Set Modifier Presenter -----

            IModifierPresentationMaker presMaker = new ModifierPresentationMakerNoRoll(actionType.MessageContainer);

            concreteActionButton.SetModifierPresentationMaker(presMaker);

        
            // ----- Set Action -----

            concreteActionButton.SetAction(ActionMakerFunc(actionType.MakeCommand(actionRunner, aim)));


            // ----- Set Tooltip -----

            concreteActionButton.SetActionTooltipComposer(actionType.MakeTooltipComposer());
        }

    }

}
