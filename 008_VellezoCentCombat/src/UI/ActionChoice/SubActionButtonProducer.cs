/*
 * Creates a sub-action button inside a SubActionChoiceContainer and registers it there, so the
 * container's ClearAll can remove it later.
 */
using Vellezo.Cent.Common.Input;

namespace Vellezo.Cent.Combat.UI.ActionChoice {
    public class SubActionButtonProducer {
        SubActionChoiceContainer subActionsContainer;

        public SubActionButtonProducer(
                SubActionChoiceContainer subActionsContainer) {
            this.subActionsContainer = subActionsContainer;
        }


        /// <summary>
        /// Each call makes a new ActionButtonFactory bound to the container's transform and input
        /// listener. It uses MakeButtonFirst rather than MakeButton.
        /// </summary>
        public ActionButton ProduceSubActionButton(
                ActionButton btnPrefab, 
                Hotkey buttonHotkey,
                string title) {
            var buttonFactory = new ActionButtonFactory(
                subActionsContainer.transform, btnPrefab, 
                subActionsContainer.ActionInputListener);
            var actionButton = buttonFactory.MakeButtonFirst(
                buttonHotkey, title);
            subActionsContainer.AddButton(actionButton);

            return actionButton;
        }
    }
}
