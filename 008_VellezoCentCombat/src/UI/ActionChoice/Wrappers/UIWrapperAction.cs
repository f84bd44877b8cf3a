/*
 * Wraps an action without sub-actions. The constructor creates the single button under the
 * parent's transform, with the given hotkey and the action's description. It then asks the factory
 * for a preview maker bound to that button. PreviewCommand passes the aim and runner to that maker
 * only while the parent is active, and MakeAction turns commands into click handlers.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers;
using Vellezo.Cent.Common.Input;
using System.Collections.Generic;
using UnityEngine.Events;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Actions.Types.Sub;
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers {
    internal class UIWrapperAction : IUIWrapper {
        readonly IPreviewMaker previewMaker;
        /// <summary>
        /// Kept so PreviewCommand can check IsActive on every preview.
        /// </summary>
        readonly IWrapperParent uiParent;
        readonly ActionButton actionButton;

        public UIWrapperAction(
                IActionType actionType, IWrapperParent uiParent, 
                ActionButton btnPrefab, Hotkey hotkeyForButton,
                INoSubPreviewMakerFactory previewMakerFactory) {
            this.uiParent = uiParent;
            var factory = new ActionButtonFactory(
                uiParent.Transform, btnPrefab, uiParent.ActionInputListener);
            this.actionButton = factory.MakeButton(hotkeyForButton, actionType.Description);
            // The preview maker is created after the button exists because the factory binds it to
            // that button.
            previewMaker = previewMakerFactory.CreatePreviewMaker(actionButton);
        }

        public void DestroyControl() {
            // Removing the button is the wrapper's only cleanup; ActionChoiceManager calls this
            // before discarding the wrapper.
            actionButton.Remove();
        }


        public void PreviewCommand(
                IActionRunner actionRunner, ActionAim aim) {
            // Previews are skipped while the parent container is inactive, so the button keeps its
            // last preview.
            if (uiParent.IsActive) {
                this.previewMaker.MakePreview(aim, actionRunner, MakeAction);
            }
        }

        /// <summary>
        /// Makes UnityAction to be used in a button.
        /// </summary>
        /// <param name="cmd">Action Command</param>
        /// <returns>Unity Action</returns>
        public UnityAction MakeAction(IActionCommand cmd) {
            // The handler only executes the command; unlike the sub-action wrapper it closes no
            // panel.
            return () => { cmd.Execute(); };
        }
    }
}
