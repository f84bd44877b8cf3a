/*
 * Describes a protect allies action that a fighter may take only with allies present, a positive
 * stance and exactly one action in the round. The factory methods pass the serialized fields on to
 * the button wrapper, the command and the tooltip composer. The command and the tooltip share the
 * same support data instance.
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
    public class ActionTypeProtectAllies : ActionType, IActionType
    {
        [SerializeField] private ActionSupportDataBasic supportData;

        [Space(10)]
        [SerializeField] private BasicSimpleMessageContainer messageContainer;

        [Space(10)]
        [SerializeField] private Hotkey protectAlliesHotkey;
        
        [Header("Tooltips")] 
        [SerializeField] private ProtectAlliesActionTooltipData tooltipData;
        [SerializeField] private SharedActionTooltipComposerFactory sharedTooltipComposerFactory;
        
        public IActionSupportData SupportData => supportData;
        public IBasicSimpleMessageContainer MessageContainer => messageContainer;

        public override bool IsAvailable(ActionAim actionAim)
        {
            // The base check runs first. Stance must be above 0, so a stance of 0 blocks the
            // action. RoundActions is compared with == 1, so a fighter with 2 actions in the round
            // is refused just as one with 0 is.
            return base.IsAvailable(actionAim) 
                   && actionAim.Performer.FactionsTracker.HasAllies()
                   && actionAim.Performer.Character.NonAbilityStats.Stance.CurrentStance > 0
                   && actionAim.Performer.SpeedFactor.RoundActions == 1;
        }

        public override IUIWrapper MakeUiWrapper(IWrapperParent parent, ActionButton btnPrefab)
        {
            INoSubPreviewMakerFactory previewMakerFactory = 
                new NoSubPreviewMakerFactoryProtectAllies(this);

            return new UIWrapperAction(this, parent, btnPrefab, protectAlliesHotkey, previewMakerFactory);
        }

        public IActionCommand MakeCommand(IActionRunner actionRunner, ActionAim actionAim)
        {
            // Only the performer is bound; no allies are passed in here.
            var support = new ActionSupportProtectAllies(actionAim.Performer, supportData);
            return new ActionCommandProtectAllies(actionRunner, support, messageContainer);
        }

        public override IActionTooltipComposer MakeTooltipComposer()
        {
            return new ActionTooltipComposerProtectAllies(Description,
                sharedTooltipComposerFactory.GetComposer(), tooltipData, SupportData);
        }
    
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
