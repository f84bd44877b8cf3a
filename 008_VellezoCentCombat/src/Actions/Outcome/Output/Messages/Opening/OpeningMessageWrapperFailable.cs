/*
 * Builds the opening for an action that can fail. The container's opening text is used unchanged,
 * and the modifier presentations are made from the container together with the action's modifier
 * list.
 */
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages.Opening
{
    public class OpeningMessageWrapperFailable : OpeningMessageWrapper
    {
        public OpeningMessageWrapperFailable(IBasicFailableMessageContainer msgContainer, ModifierList actionModifiers)
        {
            string openingMessage = msgContainer.Opening;

            IModifierPresentationMaker modPresMaker = new ModifierPresentationMakerFailable(msgContainer, actionModifiers);

            output = new ActionOpeningOutput(openingMessage, modPresMaker.MakePresentations());
        }
    }
}
