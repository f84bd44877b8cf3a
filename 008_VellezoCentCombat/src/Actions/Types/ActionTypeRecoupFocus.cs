/*
 * Describes a recoup focus action. It is offered only when the performer's stance is below its
 * cap, the fatigue level is at most 3, the performer is not undisturbed, is neither preparing nor
 * botched, and is not under the ConfinedExemptSuperiorityDenied reach denial. Its cooldown is
 * tracked as a separate recoup focus cooldown on the performer's recover status. The factory
 * methods hand the serialized fields to the button wrapper, the command and the tooltip composer.
 */
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Composers;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.UI.ActionChoice;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories;
using Vellezo.Cent.Common.Input;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Types
{
    public class ActionTypeRecoupFocus : ActionType, IActionType
    {
        [SerializeField] private ActionSupportDataBasic supportData;

        [Space(10)]
        [SerializeField] private BasicSimpleMessageContainer messageContainer;

        [Space(10)]
        [SerializeField] private Hotkey recoupFocusHotkey;
        
        [Header("Tooltips")] 
        [SerializeField] private RecoupFocusActionTooltipData tooltipData;
        [SerializeField] private SharedActionTooltipComposerFactory sharedTooltipComposerFactory;
        
        public IActionSupportData SupportData => supportData;
        public IBasicSimpleMessageContainer MessageContainer => messageContainer;

        public override bool IsAvailable(ActionAim actionAim)
        {
            // Fatigue uses <=, so level 3 passes and level 4 fails. The static
            // UndisturbedCalculator decides the undisturbed state, and being undisturbed blocks
            // this action. The last condition negates an equality, so only that one denial value
            // refuses the action.
            return base.IsAvailable(actionAim) 
                   && !actionAim.Performer.Character.NonAbilityStats.Stance.IsAtCapStance()
                   && actionAim.Performer.Character.NonAbilityStats.Fatigue.FatigueLevel() <= 3
                   && !UndisturbedCalculator.IsUndisturbed(actionAim.Performer)
                   && !actionAim.Performer.Effects.IsPreparingOrBotched
                   && !(actionAim.Performer.Effects.ReachSuperiorityDenial ==
                        ReachSuperiorityDenialType.ConfinedExemptSuperiorityDenied);
        }


        /// <summary>
        /// Reads the recoup focus cooldown specifically, returning 0 when it is inactive and
        /// otherwise its remaining count, e.g. 3 while three remain.
        /// </summary>
        public override int CooldownCheck(IFighter performer)
        {
            if (!performer.RecoverStatus.RecoupFocusCooldown.IsCooldown)
                return 0;

            return performer.RecoverStatus.RecoupFocusCooldown.Remaining;
        }

        public override IUIWrapper MakeUiWrapper(IWrapperParent parent, ActionButton btnPrefab)
        {
            INoSubPreviewMakerFactory previewMakerFactory = 
                new NoSubPreviewMakerFactoryRecoupFocus(this);
            
            return new UIWrapperAction(this, parent, btnPrefab, recoupFocusHotkey, previewMakerFactory);
        }

        public IActionCommand MakeCommand(IActionRunner actionRunner, ActionAim actionAim)
        {
            // Only the performer from the aim is bound into the support object.
            var support = new ActionSupportRecoupFocus(actionAim.Performer, supportData);
            return new ActionCommandRecoupFocus(actionRunner, support, messageContainer);
        }

        public override IActionTooltipComposer MakeTooltipComposer()
        {
            return new ActionTooltipComposerRecoupFocus(Description,
                sharedTooltipComposerFactory.GetComposer(), tooltipData, SupportData);
        }
    
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
