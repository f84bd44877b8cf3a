/*
 * Sets up the Trick action button, and a cooldown stops all further setup. Otherwise an
 * ActionSupportTrick for performer and target provides a roller, whose modifiers go to a presenter
 * for actions that can fail. The command and tooltip composer are attached last.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Modifiers;
using System;
using UnityEngine.Events;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers
{
    // precon: concreteActionButton is fresh or cleaned from previous actions
    public class PreviewMakerTrick : IPreviewMaker
    {
        private ActionTypeTrick actionType;

        private ActionButton concreteActionButton;


        public PreviewMakerTrick
            (ActionTypeTrick actionType, ActionButton concreteActionButton)
        {
            this.actionType = actionType;
            this.concreteActionButton = concreteActionButton;
        }




        public void MakePreview
            (ActionAim aim, IActionRunner actionRunner, Func<IActionCommand, UnityAction> ActionMakerFunc)
        {
            CooldownBlocker blocker = new CooldownBlocker(aim.Performer, actionType);
            // On cooldown the method returns before any presenter, action or tooltip is set, so
            // the button keeps only what the blocker applied.
            bool isCooldown = blocker.BlockIfCooldown(concreteActionButton);

            if (isCooldown)
            {
                return;
            }


            // The support and its roller are built only after the cooldown check, so a blocked
            // button never triggers their construction.
            ActionSupportTrick supp = new ActionSupportTrick(aim.Performer, aim.Target, actionType.SupportData);
            
            // ----- Set modifier presenter -----
            IModifierPresentationMaker presMaker;

            ActionRoller roller = supp.MakeActionRoller();

            presMaker = new ModifierPresentationMakerFailable(actionType.MessageContainer, roller.Modifiers);

            concreteActionButton.SetModifierPresentationMaker(presMaker);




            // ----- Set action -----
            concreteActionButton.SetAction
                    (ActionMakerFunc(actionType.MakeCommand(actionRunner, aim)));




            // ----- Set tooltip -----
            concreteActionButton.SetActionTooltipComposer(actionType.MakeTooltipComposer());
        }
    }
}
