/*
 * Sets up the Recover action button. The presenter depends on whether the support reports the
 * action as sure, and then the action and tooltip composer are attached. No cooldown check is made
 * here, unlike the Recoup Focus and Trick makers.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Modifiers;
using System;
using UnityEngine.Events;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers
{
    // precon: concreteActionButton is fresh or cleaned from previous actions
    public class PreviewMakerRecover : IPreviewMaker
    {

        private ActionTypeRecover actionType;

        private ActionButton concreteActionButton;


        public PreviewMakerRecover(ActionTypeRecover actionType, ActionButton concreteActionButton)
        {
            this.actionType = actionType;
            this.concreteActionButton = concreteActionButton;
        }


        public void MakePreview
            (ActionAim aim, IActionRunner actionRunner, Func<IActionCommand, UnityAction> ActionMakerFunc)
        {
            // ----- Set Modifier Presenter -----

            ActionSupportRecover supp = new ActionSupportRecover(aim.Performer, actionType.SupportData);

            IModifierPresentationMaker presMaker;

            // When the outcome is sure, no roller is built and the presenter shows no modifiers;
            // otherwise it shows the roller's modifiers. Both branches cast the message container
            // to IUndisturbableMessageContainer, which throws InvalidCastException if the action
            // type's container does not implement that interface.
            if (supp.IsSure())
            {
                presMaker = new ModifierPresentationMakerUndisturbable(
                            (IUndisturbableMessageContainer)actionType.MessageContainer);
            }
            else
            {
                ActionRoller roller = supp.MakeActionRoller();
                presMaker = new ModifierPresentationMakerUndisturbable(
                            (IUndisturbableMessageContainer)actionType.MessageContainer,
                            roller.Modifiers);
            }

            concreteActionButton.SetModifierPresentationMaker(presMaker);


            // ----- Set Action -----

            concreteActionButton.SetAction(ActionMakerFunc(actionType.MakeCommand(actionRunner, aim)));


            // ----- Set Tooltip -----

            concreteActionButton.SetActionTooltipComposer(actionType.MakeTooltipComposer());
        }

    }

}
