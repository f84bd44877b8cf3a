/*
 * Builds the opening for a simple action from the container's opening text as is. The
 * presentations come from a no-roll maker that receives only the container and no modifier list.
 */
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages.Opening
{
    public class OpeningMessageWrapperSimple : OpeningMessageWrapper
    {
        public OpeningMessageWrapperSimple(IBasicSimpleMessageContainer msgContainer)
        {
            string openingMessage = msgContainer.Opening;

            IModifierPresentationMaker modPresMaker = new ModifierPresentationMakerNoRoll(msgContainer);

            output = new ActionOpeningOutput(openingMessage, modPresMaker.MakePresentations());
        }
    }
}
