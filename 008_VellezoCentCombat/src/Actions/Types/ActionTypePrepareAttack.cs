/*
 * Describes a prepare attack action. It is available only while at least one enemy exists and the
 * performer is not under the ConfinedExemptSuperiorityDenied reach denial. Its cooldown lives on
 * the performer's prepare attack status. The factory methods hand this object's serialized fields
 * to the button wrapper, the command and the tooltip composer, so one configured instance drives
 * all three.
 */
using System.Linq;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Composers;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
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
    public class ActionTypePrepareAttack : ActionType, IActionType
    {
        [SerializeField] private ActionSupportDataBasic supportData;

        [Space(10)]
        [SerializeField] private PrepareAttackMessageContainer messageContainer;

        [Space(10)]
        [SerializeField] private Hotkey prepareAttackHotkey;

        [Header("Tooltips")] 
        [SerializeField] private PrepareAttackActionTooltipData tooltipData;
        [SerializeField] private SharedActionTooltipComposerFactory sharedTooltipComposerFactory;

        public IActionSupportData SupportData => supportData;
        /// <summary>
        /// The field is a PrepareAttackMessageContainer, but callers only see it through the
        /// undisturbable message container interface.
        /// </summary>
        public IUndisturbableMessageContainer MessageContainer => messageContainer;

        public override bool IsAvailable(ActionAim actionAim)
        {
            // Only that one denial value blocks the action; every other denial state lets it
            // through. Any() returns false on an empty enemy collection, so a fighter with no
            // enemies cannot prepare an attack.
            return base.IsAvailable(actionAim)
                   && actionAim.Performer.Effects.ReachSuperiorityDenial !=
                   ReachSuperiorityDenialType.ConfinedExemptSuperiorityDenied
                   && actionAim.Performer.FactionsTracker.GetEnemies().Any();

        }
        
        /// <summary>
        /// Returns 0 when no cooldown is active, otherwise the remaining count held in the
        /// fighter's status; e.g. 1 remaining returns 1.
        /// </summary>
        public override int CooldownCheck(IFighter performer)
        {
            if (!performer.PrepareAttackStatus.Cooldown.IsCooldown)
                return 0;

            return performer.PrepareAttackStatus.Cooldown.Remaining;
        }

        public override IUIWrapper MakeUiWrapper(IWrapperParent parent, ActionButton btnPrefab)
        {
            INoSubPreviewMakerFactory previewMakerFactory = 
                new NoSubPreviewMakerFactoryPrepareAttack(this);
                
            return new UIWrapperAction(this, parent, btnPrefab, prepareAttackHotkey, previewMakerFactory);
        }

        public IActionCommand MakeCommand(IActionRunner actionRunner, ActionAim actionAim)
        {
            // Only the performer is bound into the support object; the aim's target is not passed.
            var support = new ActionSupportPrepareAttack(actionAim.Performer, supportData);
            return new ActionCommandPrepareAttack(actionRunner, support, messageContainer);
        }

        public override IActionTooltipComposer MakeTooltipComposer()
        {
            return new ActionTooltipComposerPrepareAttack(Description,
                sharedTooltipComposerFactory.GetComposer(), tooltipData, SupportData);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
