/*
 * Describes a feint action that needs a target and offers a list of stance abater sub-actions,
 * each chosen through its own button. The UI wrapper gets a preview maker that places sub-action
 * buttons in the parent's sub-action container. Once a sub-action is picked, its description and
 * support data come back in through MakeCommand. There they join the performer, the target and the
 * feint support data in one support object. Tooltips come in two forms: a simple one for the main
 * button, and a sub-action one built for each chosen stance abater.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Composers;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Combat.Actions.Types.Sub;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.UI.ActionChoice;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers;
using Vellezo.Cent.Common.Input;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Types
{
    public class ActionTypeFeint : ActionType, IActionType
    {
        [SerializeField] private ActionSupportDataFeint supportData;

        [Space(10)]
        [SerializeField] private FeintMessageContainer messageContainer;

        [Space(10)]
        [SerializeField] private Hotkey feintHotkey;

        [Header("SubActions")] 
        [SerializeField] private List<SubActionTypeStanceAbater> subActions;
        
        [Header("Tooltips")] 
        [SerializeField] private SimpleActionTooltipData feintMainTooltipData;
        [SerializeField] private FeintSubActionTooltipData subActionTooltipData;
        [SerializeField] private SharedActionTooltipComposerFactory sharedTooltipComposerFactory;

        public IActionSupportDataFeint SupportData => supportData;
        public IFeintMessageContainer MessageContainer => messageContainer;
        /// <summary>
        /// Exposed as IEnumerable, so this property gives callers enumeration but not the list's
        /// add or remove methods.
        /// </summary>
        public IEnumerable<SubActionTypeStanceAbater> SubActions => subActions;

        public override bool IsAvailable(ActionAim actionAim)
        {
            // A null target means nothing is aimed at, and a feint is never offered without one.
            return base.IsAvailable(actionAim) && actionAim.Target != null;
        }

        public override IUIWrapper MakeUiWrapper(IWrapperParent parent, ActionButton btnPrefab)
        {
            // Unlike the actions without sub-actions, this builds one preview maker up front
            // instead of passing a factory.
            IPreviewMaker previewMaker = new PreviewMakerFeint(this, btnPrefab,
                new SubActionButtonProducer(parent.SubActionsContainer));

            return new UIWrapperActionWithSub(this, parent, btnPrefab, feintHotkey, previewMaker);
        }

        /// <summary>
        /// The sub-action arguments come from the caller that handled the sub-action choice; this
        /// method passes them on unchecked.
        /// </summary>
        public IActionCommand MakeCommand(IActionRunner actionRunner, ActionAim actionAim, string subDescription,
            ISubSupportDataStanceAbater subActionSupportData)
        {
            var support = new ActionSupportFeint(actionAim.Performer, actionAim.Target,
                subDescription, subActionSupportData, supportData);

            return new ActionCommandFeint(actionRunner, support, messageContainer);
        }

        public override IActionTooltipComposer MakeTooltipComposer()
        {
            return new ActionTooltipComposerSimple(Description, feintMainTooltipData);
        }
        
        /// <summary>
        /// Serves a single sub-action button, while the parameterless overload above gives the main
        /// button its plain tooltip data.
        /// </summary>
        public IActionTooltipComposer MakeTooltipComposer(SubActionTypeStanceAbater subActionType)
        {
            return new ActionTooltipComposerFeint(Description,
                sharedTooltipComposerFactory.GetComposer(), subActionTooltipData, SupportData, subActionType);
        }
    
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
