/*
 * Builds the feint sub-action buttons for the current aim in the sub-actions panel. It follows the
 * same path as the bash maker but without a bash wrapper. Each sub-action that is available for
 * the aim gets one button, holding a command wrapped by ActionMakerFunc, a resistable modifier
 * presentation, failed-attempt divisor info and a tooltip.
 */
using Vellezo.Cent.Combat.Actions;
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
    public class PreviewMakerFeint : IPreviewMaker {
        readonly ActionTypeFeint actionType;
        readonly SubActionButtonProducer subActionButtonProducer;
        readonly ActionButton btnPrefab;

        public PreviewMakerFeint(
                ActionTypeFeint actionType, 
                ActionButton btnPrefab,
                SubActionButtonProducer subActionButtonProducer) {
            this.actionType = actionType;
            this.btnPrefab = btnPrefab;
            this.subActionButtonProducer = subActionButtonProducer;
        }

        public void MakePreview(ActionAim aim, IActionRunner actionRunner, System.Func<Actions.Commands.IActionCommand, UnityEngine.Events.UnityAction> ActionMakerFunc) {
            var attacker = aim.Performer;
            var defender = aim.Target;
            var supportData = actionType.SupportData;
            var messageContainer = actionType.MessageContainer;
            
            foreach (var subActionType in actionType.SubActions) {
                // Sub-actions that reject the aim get no button.
                if (subActionType.IsAvailable(aim)) {
                    // A separate support object per sub-action, so each button's rollers reflect
                    // that sub-action's own data.
                    var actionSupport = new ActionSupportFeint(
                        attacker, defender, 
                        subActionType.Description,
                        subActionType.SubActionData, supportData);
                    var btn = subActionButtonProducer
                        .ProduceSubActionButton(
                            btnPrefab, subActionType.Hotkey, 
                            subActionType.Description);
                    // Built with the current aim and sub-action data; a later target change needs
                    // a fresh preview to replace it.
                    btn.SetAction(
                        ActionMakerFunc.Invoke(
                            actionType.MakeCommand(
                                actionRunner, aim, subActionType.Description, 
                                subActionType.SubActionData)));
                    // The feint roller supplies the modifiers to beat and the overcome roller
                    // supplies the resistance side. The message container serves both slots.
                    var feintRoller = actionSupport.MakeActionRoller();
                    var overcomeRoller = actionSupport.MakeOvercomeResistanceRoller();
                    var feintDifficultyDescription = new ModifierPresentationMakerResistable(
                        messageContainer, 
                        messageContainer, 
                        feintRoller.Modifiers,
                        overcomeRoller.Modifiers);
                    btn.SetModifierPresentationMaker(feintDifficultyDescription);

                    // Derived from the feint roller made above, so the divisor icons match the
                    // displayed modifiers.
                    AttackerLossDivisor divisorInfo = actionSupport.FailedStanceLossDivisor(feintRoller);
                    btn.ProcessDivisorInfo(divisorInfo);
                    btn.SetActionTooltipComposer(
                        actionType.MakeTooltipComposer(subActionType));
                }
            }
        }
    }
}
