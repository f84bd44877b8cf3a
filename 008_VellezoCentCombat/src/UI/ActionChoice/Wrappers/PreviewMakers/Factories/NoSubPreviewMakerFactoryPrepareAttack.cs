/*
 * Supplies Prepare Attack previews for an action without sub-actions: it keeps one
 * ActionTypePrepareAttack, and every call creates a new PreviewMakerPrepareAttack for the button
 * passed in.
 */
using Vellezo.Cent.Combat.Actions.Types;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories
{
    public class NoSubPreviewMakerFactoryPrepareAttack : INoSubPreviewMakerFactory
    {

        private readonly ActionTypePrepareAttack actionType;


        public NoSubPreviewMakerFactoryPrepareAttack(ActionTypePrepareAttack actionType)
        {
            this.actionType = actionType;
        }


        public IPreviewMaker CreatePreviewMaker(ActionButton concreteActionButton)
        {
            return new PreviewMakerPrepareAttack(actionType, concreteActionButton);
        }
    }
}
