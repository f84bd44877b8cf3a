/*
 * Supplies Defensive Focus previews for an action without sub-actions: it keeps one
 * ActionTypeDefensiveFocus, and every call creates a new PreviewMakerDefensiveFocus for the button
 * passed in.
 */
using Vellezo.Cent.Combat.Actions.Types;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories
{
    public class NoSubPreviewMakerFactoryDefensiveFocus : INoSubPreviewMakerFactory
    {

        private readonly ActionTypeDefensiveFocus actionType;


        public NoSubPreviewMakerFactoryDefensiveFocus(ActionTypeDefensiveFocus actionType)
        {
            this.actionType = actionType;
        }


        public IPreviewMaker CreatePreviewMaker(ActionButton concreteActionButton)
        {
            return new PreviewMakerDefensiveFocus(actionType, concreteActionButton);
        }
    }
}
