/*
 * Defines the trick action. It decides when the trick can be chosen, reports its cooldown, and
 * builds the UI wrapper, the runtime command and the tooltip composer from assets set in the
 * inspector. The same supportData is passed to the ActionSupportTrick made for each command and,
 * as SupportData, to the tooltip composer, so one asset serves both.
 */
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Composers;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.UI.ActionChoice;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories;
using Vellezo.Cent.Common.Input;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Types {
    public class ActionTypeTrick : ActionType, IActionType {
        [SerializeField]
        private ActionSupportDataTrick supportData;

        [SerializeField, Space(10f)]
        private TrickMessageContainer messageContainer;

        [SerializeField, Space(10f)]
        private Hotkey trickHotkey;

        [Header("Tooltips"), SerializeField]
        private TrickActionTooltipData tooltipData;
        [SerializeField]
        private SharedActionTooltipComposerFactory sharedTooltipComposerFactory;

        public IActionSupportDataTrick SupportData => supportData;
        public ITrickMessageContainer MessageContainer => messageContainer;

        /// <summary>
        /// A target is required, and the null check runs first so the stance reads never touch a
        /// null target. The performer must not be at cap stance and must be strictly below the
        /// target: performer 2 against target 3 passes, while 3 against 3 fails.
        /// </summary>
        public override bool IsAvailable(ActionAim actionAim) {
            return base.IsAvailable(actionAim) && actionAim.Target != null
                   && !GetStance(actionAim.Performer).IsAtCapStance()
                   && GetStance(actionAim.Performer).CurrentStance <
                   GetStance(actionAim.Target).CurrentStance;
        }

        /// <summary>
        /// Returns 0 when the trick cooldown is inactive and otherwise its Remaining count, so a
        /// result of 0 means no cooldown is pending.
        /// </summary>
        public override int CooldownCheck(IFighter performer) {
            if (!performer.TrickStatus.Cooldown.IsCooldown) {
                return 0;
            }

            return performer.TrickStatus.Cooldown.Remaining;
        }

        /// <summary>
        /// The preview maker factory is created for this action and handed to a UIWrapperAction
        /// together with trickHotkey.
        /// </summary>
        public override IUIWrapper MakeUiWrapper(IWrapperParent parent, ActionButton btnPrefab) {
            INoSubPreviewMakerFactory previewMakerFactory =
                new NoSubPreviewMakerFactoryTrick(this);

            return new UIWrapperAction(this, parent, btnPrefab, trickHotkey, previewMakerFactory);
        }

        /// <summary>
        /// A new ActionSupportTrick is built on each call from the aim's performer and target, so
        /// every command gets its own support object, and the command also receives
        /// messageContainer.
        /// </summary>
        public IActionCommand MakeCommand(IActionRunner actionRunner, ActionAim actionAim) {
            ActionSupportTrick actionSupport = new ActionSupportTrick(actionAim.Performer,
                actionAim.Target, supportData);

            return new ActionCommandTrick(actionRunner, actionSupport, messageContainer);
        }

        public override IActionTooltipComposer MakeTooltipComposer() {
            return new ActionTooltipComposerTrick(Description,
                sharedTooltipComposerFactory.GetComposer(), tooltipData, SupportData);
        }

        protected override void OnValidate() {
            base.OnValidate();
        }
    }
}
