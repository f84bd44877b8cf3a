/*
 * Supplies Recoup Focus previews for an action without sub-actions: it keeps one
 * ActionTypeRecoupFocus, and every call creates a new PreviewMakerRecoupFocus for the button
 * passed in.
 */
using Vellezo.Cent.Combat.Actions.Types;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories
{
    public class NoSubPreviewMakerFactoryRecoupFocus : INoSubPreviewMakerFactory
    {

        private readonly ActionTypeRecoupFocus actionType;


        public NoSubPreviewMakerFactoryRecoupFocus(ActionTypeRecoupFocus actionType)
        {
            this.actionType = actionType;
        }


        public IPreviewMaker CreatePreviewMaker(ActionButton concreteActionButton)
        {
            return new PreviewMakerRecoupFocus(actionType, concreteActionButton);
        }
    }
}
