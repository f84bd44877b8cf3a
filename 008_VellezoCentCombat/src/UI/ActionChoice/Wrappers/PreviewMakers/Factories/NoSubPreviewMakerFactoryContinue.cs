/*
 * Supplies Continue previews for an action without sub-actions: it holds one ActionTypeContinue,
 * and each CreatePreviewMaker call returns a new PreviewMakerContinue bound to the given button.
 */
using Vellezo.Cent.Combat.Actions.Types;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories
{
    public class NoSubPreviewMakerFactoryContinue : INoSubPreviewMakerFactory
    {

        private readonly ActionTypeContinue actionType;


        public NoSubPreviewMakerFactoryContinue(ActionTypeContinue actionType)
        {
            this.actionType = actionType;
        }


        public IPreviewMaker CreatePreviewMaker(ActionButton concreteActionButton)
        {
            return new PreviewMakerContinue(actionType, concreteActionButton);
        }
    }
}
