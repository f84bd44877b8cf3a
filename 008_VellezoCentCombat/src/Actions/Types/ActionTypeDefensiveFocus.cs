/*
 * Describes a defensive focus action configured in the Unity inspector. It decides whether a
 * fighter may take the action and builds the objects other systems need for it. Each factory
 * method hands this object's serialized fields to a new helper: the hotkey and a preview maker
 * factory go to the button wrapper, the support data and message container go to the command, and
 * the tooltip data plus a shared composer go to the tooltip.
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
    public class ActionTypeDefensiveFocus : ActionType, IActionType
    {
        /// <summary>
        /// The same instance reaches both the command's support object and the tooltip composer, so
        /// both read one set of values.
        /// </summary>
        [SerializeField] private ActionSupportDataBasic supportData;

        [Space(10)]
        [SerializeField] private BasicSimpleMessageContainer messageContainer;

        [Space(10)]
        [SerializeField] private Hotkey defensiveFocusHotkey;
        
        [Header("Tooltips")] 
        [SerializeField] private DefensiveFocusActionTooltipData tooltipData;
        [SerializeField] private SharedActionTooltipComposerFactory sharedTooltipComposerFactory;
        
        public IActionSupportData SupportData => supportData;
        public IBasicSimpleMessageContainer MessageContainer => messageContainer;

        public override bool IsAvailable(ActionAim actionAim)
        {
            // Morale must be strictly above zero, so a performer at 0 cannot use the action while
            // one at 1 can. The base check runs first and short-circuits the rest.
            return base.IsAvailable(actionAim)
                   && actionAim.Performer.Character.NonAbilityStats.Morale.CurrentMorale > 0
                   && !actionAim.Performer.Effects.IsPreparingOrBotched;
        }

        public override IUIWrapper MakeUiWrapper(IWrapperParent parent, ActionButton btnPrefab)
        {
            // The factory receives this action type itself rather than single fields.
            INoSubPreviewMakerFactory previewMakerFactory = 
                new NoSubPreviewMakerFactoryDefensiveFocus(this);
                
            return new UIWrapperAction(this, parent, btnPrefab, defensiveFocusHotkey, previewMakerFactory);
        }

        public IActionCommand MakeCommand(IActionRunner actionRunner, ActionAim actionAim)
        {
            // Only the performer is taken from the aim; any target the aim holds is ignored here.
            var support = new ActionSupportDefensiveFocus(actionAim.Performer, supportData);
            return new ActionCommandDefensiveFocus(actionRunner, support, messageContainer);
        }

        public override IActionTooltipComposer MakeTooltipComposer()
        {
            return new ActionTooltipComposerDefensiveFocus(Description,
                sharedTooltipComposerFactory.GetComposer(), tooltipData, SupportData);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
