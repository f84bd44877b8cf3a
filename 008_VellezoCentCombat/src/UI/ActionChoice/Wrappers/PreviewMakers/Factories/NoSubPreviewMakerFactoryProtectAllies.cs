/*
 * Supplies Protect Allies previews for an action without sub-actions: it keeps one
 * ActionTypeProtectAllies, and every call creates a new PreviewMakerProtectAllies for the button
 * passed in.
 */
using Vellezo.Cent.Combat.Actions.Types;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories
{
    public class NoSubPreviewMakerFactoryProtectAllies : INoSubPreviewMakerFactory
    {

        private readonly ActionTypeProtectAllies actionType;


        public NoSubPreviewMakerFactoryProtectAllies(ActionTypeProtectAllies actionType)
        {
            this.actionType = actionType;
        }


        public IPreviewMaker CreatePreviewMaker(ActionButton concreteActionButton)
        {
            return new PreviewMakerProtectAllies(actionType, concreteActionButton);
        }
    }
}
