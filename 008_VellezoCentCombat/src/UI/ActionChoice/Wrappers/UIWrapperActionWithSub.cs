/*
 * Wraps an action whose choices are sub-actions. The main button, built once in the constructor,
 * opens the shared sub-actions panel and names this wrapper as its owner. Before that it blocks
 * the attitudes the action type forbids. Previews rebuild the panel's buttons only while this
 * wrapper owns the open panel. Sub-action handlers execute their command and then close the panel.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.UI.Attitudes;
using Vellezo.Cent.Common.Input;
using UnityEngine.Events;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers {
    public class UIWrapperActionWithSub : IUIWrapper {
        readonly SubActionChoiceContainer subActionsContainer;
        readonly PreviewMakers.IPreviewMaker previewMaker;
        readonly ActionButton mainActionButton;

        public UIWrapperActionWithSub(
                IActionType actionType, IWrapperParent uiParent, 
                ActionButton btnPrefab, Hotkey hotkeyForButton,
                PreviewMakers.IPreviewMaker previewMaker) {
            this.previewMaker = previewMaker;
            this.subActionsContainer = uiParent.SubActionsContainer;
            var buttonFactory = new ActionButtonFactory(
                uiParent.Transform, btnPrefab, uiParent.ActionInputListener);
            
            this.mainActionButton = buttonFactory.MakeButton(
                hotkeyForButton, actionType.Description);
            // Marks the main button as one that leads to sub-actions.
            mainActionButton.ShowWithSubactionsIcon();
            var attitudeChooser = uiParent.AttitudeChoiceContainer;
            // The click handler captures the attitude chooser and action type as they are at
            // construction.
            mainActionButton.SetAction(() => {
                attitudeChooser.BlockAttitudes(
                    actionType.ForbiddenAttitudes);
                subActionsContainer.Show(this);
            });
            // The tooltip is set once here; previews touch only the sub-action buttons, not the
            // main button.
            mainActionButton.SetActionTooltipComposer(actionType.MakeTooltipComposer());
        }

        public void DestroyControl() {
            mainActionButton.Remove();
        }

        public void PreviewCommand(
                IActionRunner actionRunner, ActionAim aim) {
            // Checking the owner keeps another wrapper's preview from clearing buttons that belong
            // to this wrapper's open panel.
            if (subActionsContainer.IsOpen
                    && subActionsContainer.CurrentWrapper == this) {
                var target = aim.Target;
                // Old sub-action buttons are always cleared first. With no target selected, none
                // are rebuilt and the panel stays empty.
                subActionsContainer.ClearAll();
                if (target != null) {
                    previewMaker.MakePreview(aim, actionRunner, MakeAction);
                }
            }
        }

        /// <summary>
        /// Used by the preview maker for every sub-action button: it executes the command and then
        /// closes the panel, which raises Closed.
        /// </summary>
        public UnityAction MakeAction(Actions.Commands.IActionCommand cmd) {
            return () => {
                cmd.Execute();
                subActionsContainer.Close();
            };
        }
    }
}
