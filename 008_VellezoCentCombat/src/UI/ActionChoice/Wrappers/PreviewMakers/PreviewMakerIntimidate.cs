/*
 * Sets up the intimidate button for the current aim. Remaining cooldown is checked first; a
 * blocked button keeps its cooldown state and gets nothing else. Otherwise an intimidate support
 * for performer and target makes the action roller. Its modifiers feed a failable presentation,
 * and the command and tooltip are attached.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Modifiers;
using UnityEngine.Events;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers {
    public class PreviewMakerIntimidate : IPreviewMaker {
        ActionTypeIntimidate actionType;
        ActionButton concreteActionButton;
        
        public PreviewMakerIntimidate(
                ActionTypeIntimidate actionType,
                ActionButton concreteActionButton) {
            this.actionType = actionType;
            this.concreteActionButton = concreteActionButton;
        }

        public void MakePreview(
                ActionAim aim, IActionRunner actionRunner,
                System.Func<IActionCommand, UnityAction> ActionMakerFunc) {
            var cooldownBlocker = new CooldownBlocker(aim.Performer, actionType);
            // On cooldown the method returns before SetAction and SetActionTooltipComposer.
            // Whatever action and tooltip the button already had is left as it was.
            if (cooldownBlocker.BlockIfCooldown(concreteActionButton)) {
                return;
            }
            // Unlike prepare attack, this support uses the target too, so the shown modifiers
            // depend on who is selected.
            var actionSupport = new ActionSupportIntimidate(aim.Performer, aim.Target, actionType.SupportData);
            var feintRoller = actionSupport.MakeActionRoller();
            // The failable presentation is given only the action roller's modifiers; no resistance
            // roller is made here.
            IModifierPresentationMaker modifierPresentationMaker =
                new ModifierPresentationMakerFailable(
                    actionType.MessageContainer, 
                    feintRoller.Modifiers);
            concreteActionButton.SetModifierPresentationMaker(modifierPresentationMaker);
            concreteActionButton.SetAction(
                ActionMakerFunc.Invoke(
                    actionType.MakeCommand(actionRunner, aim)));
            concreteActionButton.SetActionTooltipComposer(
                actionType.MakeTooltipComposer());
        }
    }
}
