/*
 * Configures the Continue action type. It covers when the action may be offered, how its button,
 * hotkey and simple tooltip are built, and the command that runs it from the performer alone.
 */
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Tooltips.Composers;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.UI.ActionChoice;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories;
using Vellezo.Cent.Common.Input;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Types
{
    /// <summary> Configuration of action Continue. </summary>
    public class ActionTypeContinue : ActionType, IActionType
    {
        [SerializeField]
        [Tooltip("Whether this continue action is allowed before (and only before) real combat begins")]
        private bool isPreliminary;

        [SerializeField]
        private Color actionButtonColor;

        [Space(10)]
        [SerializeField]
        private BasicSimpleMessageContainer messageContainer;

        [Space(10)]
        [SerializeField]
        private Hotkey continueHotkey;

        [Header("Tooltips")]
        [SerializeField]
        private SimpleActionTooltipData tooltipData;

        public IBasicSimpleMessageContainer MessageContainer => messageContainer;
        public Color ActionButtonColor => actionButtonColor;
        /// <summary>
        /// Replaces the base default of false with the value set on the asset.
        /// </summary>
        public override bool IsPreliminary => isPreliminary;

        public override bool IsAvailable(ActionAim actionAim)
        {
            // Requires that no forbidden Attitude is in use and that either the performer's
            // FactionsTracker reports zero enemies or this asset is flagged preliminary. With two
            // enemies and isPreliminary false, the action is unavailable. With the flag set, it is
            // available whatever the enemy count.
            return base.IsAvailable(actionAim) && (actionAim.Performer.FactionsTracker.GetEnemies().Count() == 0 || isPreliminary);
        }

        /// <summary>
        /// Generates the UI entity used to facilitate this action's selection within the overall UI.
        /// </summary>
        /// <returns> The UI entity. </returns>
        public override IUIWrapper MakeUiWrapper(IWrapperParent parent, UI.ActionChoice.ActionButton btnPrefab)
        {
            // Continue has no sub-actions, so it uses a plain UIWrapperAction with a preview maker
            // factory bound to this asset.
            var noSubPreviewMaker = new NoSubPreviewMakerFactoryContinue(this);
            return new UIWrapperAction(this, parent, btnPrefab, continueHotkey, noSubPreviewMaker);
        }

        public IActionCommand MakeCommand(IActionRunner actionRunner, ActionAim actionAim)
        {
            // Only the aim's performer is used; Target and BpTarget are ignored.
            return new ActionCommandContinue(actionRunner, actionAim.Performer, messageContainer);
        }

        public override IActionTooltipComposer MakeTooltipComposer()
        {
            return new ActionTooltipComposerSimple(Description, tooltipData);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
