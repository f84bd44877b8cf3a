/*
 * Describes an intimidate action gated by four things: having a target, the stance comparison,
 * intimidation state and a morale threshold set in the inspector. Its cooldown is read from the
 * performer. Availability adds those conditions to the base check, and CooldownCheck reports the
 * performer's remaining intimidator cooldown. The factory methods pass this object's fields on:
 * the hotkey and a preview maker factory go to the button wrapper, the performer, target and
 * support data go to the command, and the tooltip data and a shared composer go to the tooltip.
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

namespace Vellezo.Cent.Combat.Actions.Types
{
    public class ActionTypeIntimidate : ActionType, IActionType
    {
        [SerializeField] private ActionSupportDataIntimidate supportData;

        [Space(10)]
        [SerializeField] private IntimidateMessageContainer messageContainer;

        [Space(10)]
        [SerializeField] private Hotkey intimidateHotkey;

        /// <summary>
        /// Compared with &gt;=, so a value of 0 lets any morale that is not negative pass.
        /// </summary>
        [Space(10)]
        [SerializeField, Tooltip("Morale Requirement to perform this Action")] 
        private int moraleReq;

        [Header("Tooltips")] 
        [SerializeField] private IntimidateActionTooltipData tooltipData;
        [SerializeField] private SharedActionTooltipComposerFactory sharedTooltipComposerFactory;

        public IActionSupportDataIntimidate SupportData => supportData;
        public IIntimidateMessageContainer MessageContainer => messageContainer;

        public override bool IsAvailable(ActionAim actionAim)
        {
            // The null target check comes before GetStance(actionAim.Target), so the short-circuit
            // stops a null target from being read. Stance uses >=: performer 3 against target 3
            // passes, while 2 against 3 fails. Neither side may already carry the intimidated
            // effect.
            return base.IsAvailable(actionAim)
                   && actionAim.Target != null
                   && GetStance(actionAim.Performer).CurrentStance >= GetStance(actionAim.Target).CurrentStance
                   && !IsIntimidated(actionAim.Performer)
                   && !IsIntimidated(actionAim.Target)
                   && actionAim.Performer.Character.NonAbilityStats.Morale.CurrentMorale >= moraleReq;
        }
        
        /// <summary>
        /// Returns 0 while the performer's intimidator cooldown is inactive, otherwise its
        /// remaining count, e.g. 2 while two remain. The value lives on the fighter, not on this
        /// action type.
        /// </summary>
        public override int CooldownCheck(IFighter performer)
        {
            if (!performer.IntimidatorStatus.Cooldown.IsCooldown)
                return 0;

            return performer.IntimidatorStatus.Cooldown.Remaining;
        }
        
        public override IUIWrapper MakeUiWrapper(IWrapperParent parent, ActionButton btnPrefab)
        {
            INoSubPreviewMakerFactory previewMakerFactory = 
                new NoSubPreviewMakerFactoryIntimidate(this);
                
            return new UIWrapperAction(this, parent, btnPrefab, intimidateHotkey, previewMakerFactory);
        }

        public IActionCommand MakeCommand(IActionRunner actionRunner, ActionAim actionAim)
        {
            var support = new ActionSupportIntimidate(actionAim.Performer, actionAim.Target, supportData);
            return new ActionCommandIntimidate(actionRunner, support, messageContainer);
        }
        
        /// <summary>
        /// Reads the intimidated flag from a fighter's effects and is used for both the performer
        /// and the target.
        /// </summary>
        private bool IsIntimidated(IFighter fighter) => fighter.Effects.IsIntimidated;

        public override IActionTooltipComposer MakeTooltipComposer()
        {
            return new ActionTooltipComposerIntimidate(Description,
                sharedTooltipComposerFactory.GetComposer(), tooltipData, SupportData);
        }
    
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
