/*
 * Configures the Bash action and builds the objects that present and run it. The serialized
 * bashWrapper is shared by all of them: availability checks the performer's inventory through it,
 * and both the preview maker and ActionSupportBash receive it. MakeUiWrapper returns a wrapper
 * that produces sub-action buttons in the parent's SubActionsContainer. MakeCommand combines the
 * aim with a sub-action's description and support data and the main supportData into an
 * ActionCommandBash. Tooltips come in two kinds: a simple one for the main action and a Bash
 * composer for each SubActionTypeStanceAbater.
 */
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Support.Wrappers;
using Vellezo.Cent.Combat.Actions.Tooltips.Composers;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Combat.Actions.Types.Sub;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.UI.ActionChoice;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers;
using Vellezo.Cent.Common.Input;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Types
{
    /// <summary> Configuration of an action of type Bash. </summary>
    public class ActionTypeBash : ActionType, IActionType
    {
        [SerializeField]
        private ActionSupportDataBasic supportData;

        [Space(10)]
        [SerializeField]
        private BashMessageContainer messageContainer;

        [Space(10)]
        [SerializeField]
        private Hotkey bashHotkey;

        [Space(10)]
        [SerializeField]
        [Tooltip("Utility Wrapper functionalities that can be used by different type of Bashes (shield based, natural...)")]
        private BashUtilityWrapper bashWrapper;

        [Header("SubActions")]
        [SerializeField]
        private List<SubActionTypeStanceAbater> subActions;

        [Header("Tooltips")]
        [SerializeField]
        private SimpleActionTooltipData bashMainTooltipData;

        [SerializeField]
        private BashSubActionTooltipData subActionTooltipData;

        [SerializeField]
        private SharedActionTooltipComposerFactory sharedTooltipComposerFactory;

        public IActionSupportData SupportData => supportData;
        public IBashMessageContainer MessageContainer => messageContainer;
        public IEnumerable<SubActionTypeStanceAbater> SubActions => subActions;

        public override bool IsAvailable(ActionAim actionAim)
        {
            // All three conditions must hold: no forbidden Attitude, a target fighter set on the
            // aim, and equipment the wrapper accepts. Because && short-circuits, the inventory is
            // not examined when Target is null.
            return base.IsAvailable(actionAim) && actionAim.Target != null &&
                bashWrapper.IsActionAvailableByEq(actionAim.Performer.Character.Inventory);
        }

        /// <summary>
        /// Generates the UI entity used to facilitate this action's selection within the overall UI.
        /// </summary>
        /// <returns> The UI entity. </returns>
        public override IUIWrapper MakeUiWrapper(IWrapperParent parent, UI.ActionChoice.ActionButton btnPrefab)
        {
            // The sub-action button producer is given the parent's SubActionsContainer, so it
            // receives a container from the parent rather than one owned by this asset.
            var noSubPreviewMaker = new PreviewMakerBash(this, btnPrefab, bashWrapper, new SubActionButtonProducer(parent.SubActionsContainer));

            return new UIWrapperActionWithSub(this, parent, btnPrefab, bashHotkey, noSubPreviewMaker);
        }

        public IActionCommand MakeCommand(IActionRunner actionRunner, ActionAim actionAim,
            string subDescription, ISubSupportDataStanceAbater subActionSupportData)
        {
            var support = new ActionSupportBash(actionAim.Performer, actionAim.Target, bashWrapper, subDescription, subActionSupportData, supportData);
            return new ActionCommandBash(actionRunner, support, messageContainer);
        }

        public override IActionTooltipComposer MakeTooltipComposer()
        {
            return new ActionTooltipComposerSimple(Description, bashMainTooltipData);
        }

        public IActionTooltipComposer MakeTooltipComposer(SubActionTypeStanceAbater subActionType)
        {
            // Unlike the parameterless overload, this composer also takes the factory's shared
            // composer, the sub-action tooltip data, this action's support data and the chosen
            // sub-action type.
            return new ActionTooltipComposerBash(Description, sharedTooltipComposerFactory.GetComposer(), subActionTooltipData, SupportData, subActionType);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
