/*
 * Describes a recover action whose only extra condition is that the performer's stance is below
 * its cap. It has no CooldownCheck override, so whatever the base class returns applies. Its
 * support data has its own type, exposed through IActionSupportDataRecover, and the same instance
 * reaches both the command and the tooltip composer.
 */
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Composers;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.UI.ActionChoice;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories;
using Vellezo.Cent.Common.Input;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Types
{
    public class ActionTypeRecover : ActionType, IActionType
    {
        [SerializeField] private ActionSupportDataRecover supportData;

        [Space(10)]
        [SerializeField] private RecoverMessageContainer messageContainer;

        [Space(10)]
        [SerializeField] private Hotkey recoverHotkey;
        
        [Header("Tooltips")] 
        [SerializeField] private RecoverActionTooltipData tooltipData;
        [SerializeField] private SharedActionTooltipComposerFactory sharedTooltipComposerFactory;
        
        public IActionSupportDataRecover SupportData => supportData;
        public IRecoverMessageContainer MessageContainer => messageContainer;

        public override bool IsAvailable(ActionAim actionAim)
        {
            // Once the stance reaches its cap the action stops being offered; no target is
            // checked.
            return base.IsAvailable(actionAim) 
                   && !actionAim.Performer.Character.NonAbilityStats.Stance.IsAtCapStance();
        }

        public override IUIWrapper MakeUiWrapper(IWrapperParent parent, ActionButton btnPrefab)
        {
            INoSubPreviewMakerFactory previewMakerFactory = 
                new NoSubPreviewMakerFactoryRecover(this);

            return new UIWrapperAction(this, parent, btnPrefab, recoverHotkey, previewMakerFactory);
        }

        public IActionCommand MakeCommand(IActionRunner actionRunner, ActionAim actionAim)
        {
            // Only the performer is bound; the aim's target is not passed.
            var support = new ActionSupportRecover(actionAim.Performer, supportData);
            return new ActionCommandRecover(actionRunner, support, messageContainer);
        }

        public override IActionTooltipComposer MakeTooltipComposer()
        {
            return new ActionTooltipComposerRecover(Description,
                sharedTooltipComposerFactory.GetComposer(), tooltipData, SupportData);
        }
    
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
