/*
 * Describes a strike action that needs a target and lets the player pick a body part through
 * sub-action buttons. The inspector flag isSoftSpotStrike goes to the preview maker, the command's
 * support object and the per-body-part tooltip, so all three see the same value. The context info
 * container supplies the combat context to the preview maker and its damage calculator to the
 * command.
 */
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Composers;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.UI.ActionChoice;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Common.Input;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Types
{
    public class ActionTypeStrike : ActionType, IActionType
    {
        /// <summary>
        /// Set per asset, so soft spot and ordinary strikes can be separate instances of this one
        /// class.
        /// </summary>
        [SerializeField] private bool isSoftSpotStrike;

        [Space(10)]
        [SerializeField] private ActionSupportDataStrike supportData;

        [Space(10)]
        [SerializeField] private StrikeMessageContainer messageContainer;

        [Space(10)]
        [SerializeField] private Hotkey strikeHotkey;

        /// <summary>
        /// Dereferenced in both MakeUiWrapper and MakeCommand, so both require it to be assigned in
        /// the inspector.
        /// </summary>
        [Space(10)] [SerializeField, Tooltip("The container of the Context Info of the combat")]
        private ContextInfoContainer contextInfoContainer;
        
        [Header("Tooltips")] 
        [SerializeField] private SimpleActionTooltipData strikeMainTooltipData;
        [SerializeField] private StrikeSubActionTooltipData subActionTooltipData;
        [SerializeField] private SharedActionTooltipComposerFactory sharedTooltipComposerFactory;

        public IActionSupportDataStrike SupportData => supportData;
        public IStrikeMessageContainer MessageContainer => messageContainer;

        public override bool IsAvailable(ActionAim actionAim)
        {
            // A null target means nothing is aimed at, so the strike is not offered.
            return base.IsAvailable(actionAim) && actionAim.Target != null;
        }

        public override IUIWrapper MakeUiWrapper(IWrapperParent parent, ActionButton btnPrefab)
        {
            IPreviewMaker previewMaker = new PreviewMakerStrike(this, btnPrefab,
                new SubActionButtonProducer(parent.SubActionsContainer), contextInfoContainer.ContextInfo, isSoftSpotStrike);

            return new UIWrapperActionWithSub(this, parent, btnPrefab, strikeHotkey, previewMaker);
        }

        public IActionCommand MakeCommand(IActionRunner actionRunner, ActionAim actionAim)
        {
            // The body part comes from the aim's BpTarget. IsSoftSpot is set through an object
            // initializer, which runs after the constructor, so the constructor itself never sees
            // the flag.
            var support = 
                new ActionSupportStrike(actionAim.Performer, actionAim.Target, actionAim.BpTarget,
                    contextInfoContainer.ContextInfo.DamageCalculator, supportData)
                {
                    IsSoftSpot = isSoftSpotStrike
                };

            return new ActionCommandStrike(actionRunner, support, messageContainer);
        }

        public override IActionTooltipComposer MakeTooltipComposer()
        {
            return new ActionTooltipComposerSimple(Description, strikeMainTooltipData);
        }
        
        /// <summary>
        /// Built for each body part shown on a sub-action button, while the parameterless overload
        /// gives the main button a simple tooltip.
        /// </summary>
        public IActionTooltipComposer MakeTooltipComposer(IBodyPart bpTarget)
        {
            return new ActionTooltipComposerStrike(Description,
                sharedTooltipComposerFactory.GetComposer(), subActionTooltipData, 
                SupportData, bpTarget, isSoftSpotStrike);
        }
    
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
