/*
 * Supplies Intimidate previews for an action without sub-actions: it holds one
 * ActionTypeIntimidate, and each CreatePreviewMaker call returns a new PreviewMakerIntimidate
 * bound to the given button.
 */
using Vellezo.Cent.Combat.Actions.Types;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories
{
    public class NoSubPreviewMakerFactoryIntimidate : INoSubPreviewMakerFactory
    {

        private readonly ActionTypeIntimidate actionType;


        public NoSubPreviewMakerFactoryIntimidate(ActionTypeIntimidate actionType)
        {
            this.actionType = actionType;
        }


        public IPreviewMaker CreatePreviewMaker(ActionButton concreteActionButton)
        {
            return new PreviewMakerIntimidate(actionType, concreteActionButton);
        }
    }
}
