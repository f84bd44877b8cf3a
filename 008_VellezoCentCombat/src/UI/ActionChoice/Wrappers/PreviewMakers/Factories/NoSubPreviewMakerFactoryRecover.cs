/*
 * Supplies Recover previews for an action without sub-actions: it holds one ActionTypeRecover, and
 * each CreatePreviewMaker call returns a new PreviewMakerRecover bound to the given button.
 */
using Vellezo.Cent.Combat.Actions.Types;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories
{
    public class NoSubPreviewMakerFactoryRecover : INoSubPreviewMakerFactory
    {

        private readonly ActionTypeRecover actionType;


        public NoSubPreviewMakerFactoryRecover(ActionTypeRecover actionType)
        {
            this.actionType = actionType;
        }


        public IPreviewMaker CreatePreviewMaker(ActionButton concreteActionButton)
        {
            return new PreviewMakerRecover(actionType, concreteActionButton);
        }
    }
}
