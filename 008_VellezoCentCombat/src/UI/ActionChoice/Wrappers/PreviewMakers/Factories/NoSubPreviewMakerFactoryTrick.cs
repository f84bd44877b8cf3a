/*
 * Supplies Trick previews for an action without sub-actions: it holds one ActionTypeTrick, and
 * each call returns a new PreviewMakerTrick bound to the given button.
 */
using Vellezo.Cent.Combat.Actions.Types;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories
{
    public class NoSubPreviewMakerFactoryTrick : INoSubPreviewMakerFactory
    {

        private readonly ActionTypeTrick actionType;


        public NoSubPreviewMakerFactoryTrick(ActionTypeTrick actionType)
        {
            this.actionType = actionType;
        }


        public IPreviewMaker CreatePreviewMaker(ActionButton concreteActionButton)
        {
            return new PreviewMakerTrick(actionType, concreteActionButton);
        }
    }
}
