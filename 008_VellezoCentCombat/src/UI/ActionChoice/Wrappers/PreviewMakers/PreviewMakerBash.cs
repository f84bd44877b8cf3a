/*
 * Builds the bash sub-action buttons for the current aim inside the sub-actions panel. Each
 * sub-action that is available for the aim gets one button. The button receives a command from the
 * action type, turned into a click handler by the caller's ActionMakerFunc. It also gets a
 * modifier presentation from the attack roller and the overcome-resistance roller, the stance-loss
 * divisor info for a failed attempt, and a tooltip. Unavailable sub-actions produce nothing.
 * Clearing old buttons is left to the caller.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Support.Wrappers;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Actions.Types.Sub;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.StanceLoss;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers {
    public class PreviewMakerBash : IPreviewMaker {
        readonly ActionTypeBash actionType;
        readonly SubActionButtonProducer subActionButtonProducer;
        readonly ActionButton btnPrefab;
        readonly BashUtilityWrapper bashWrapper;

        public PreviewMakerBash(
                ActionTypeBash actionType, 
                ActionButton btnPrefab, 
                BashUtilityWrapper bashWrapper,
                SubActionButtonProducer subActionButtonProducer) {
            this.actionType = actionType;
            this.btnPrefab = btnPrefab;
            this.subActionButtonProducer = subActionButtonProducer;
            this.bashWrapper = bashWrapper;
        }

        /// <summary>
        /// ActionMakerFunc turns a command into the button's click handler. From
        /// UIWrapperActionWithSub, it runs the command and then closes the panel.
        /// </summary>
        public void MakePreview(ActionAim aim, IActionRunner actionRunner, System.Func<IActionCommand, UnityEngine.Events.UnityAction> ActionMakerFunc) {
            var attacker = aim.Performer;
            var defender = aim.Target;
            var supportData = actionType.SupportData;
            var messageContainer = actionType.MessageContainer;
            
            foreach (var subActionType in actionType.SubActions) {
                // Availability is judged against the same aim used for the command, so a target
                // change can add or drop buttons on the next preview.
                if (subActionType.IsAvailable(aim)) {
                    // Each sub-action gets its own support object. It combines both fighters, the
                    // bash wrapper, the sub-action's data and the type's shared support data, and
                    // is used here only to make rollers and read the divisor.
                    var actionSupport = new ActionSupportBash(
                        attacker, defender, bashWrapper,
                        subActionType.Description,
                        subActionType.SubActionData, supportData);
                    var btn = subActionButtonProducer
                        .ProduceSubActionButton(
                            btnPrefab, subActionType.Hotkey, 
                            subActionType.Description);
                    // The command is created at preview time with this aim; only a new preview
                    // replaces it after the target changes.
                    btn.SetAction(
                        ActionMakerFunc.Invoke(
                            actionType.MakeCommand(
                                actionRunner, aim, subActionType.Description, 
                                subActionType.SubActionData)));
                    // The rollers are made so that their Modifiers can be listed on the button.
                    var attackActionRoller = actionSupport.MakeActionRoller();
                    var resistanceRoller = actionSupport.MakeOvercomeResistanceRoller();
                    // The same message container fills both message slots of the resistable
                    // presentation.
                    var modifierPresentationMaker = new ModifierPresentationMakerResistable(
                        messageContainer, 
                        messageContainer, 
                        attackActionRoller.Modifiers,
                        resistanceRoller.Modifiers);
                    btn.SetModifierPresentationMaker(modifierPresentationMaker);
                    
                    // The divisor info comes from the attack roller made above and drives the
                    // button's three divisor icons.
                    AttackerLossDivisor divisorInfo = actionSupport.FailedStanceLossDivisor(attackActionRoller);
                    btn.ProcessDivisorInfo(divisorInfo);

                    btn.SetActionTooltipComposer(
                        actionType.MakeTooltipComposer(subActionType));
                }
            }
        }
    }
}
