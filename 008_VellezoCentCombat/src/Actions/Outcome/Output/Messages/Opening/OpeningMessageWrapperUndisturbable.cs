/*
 * Builds the opening for an undisturbable action. Both constructors make a
 * ModifierPresentationMakerUndisturbable, with or without an action modifier list, and hand it to
 * Init.
 */
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages.Opening
{
    public class OpeningMessageWrapperUndisturbable : OpeningMessageWrapper
    {
        public OpeningMessageWrapperUndisturbable(IUndisturbableMessageContainer recoverMsgContainer, ModifierList actionModifiers)
        {
            IModifierPresentationMaker modPresMaker = new ModifierPresentationMakerUndisturbable(recoverMsgContainer, actionModifiers);
            Init(recoverMsgContainer, modPresMaker);
        }

        public OpeningMessageWrapperUndisturbable(IUndisturbableMessageContainer recoverMsgContainer)
        {
            IModifierPresentationMaker modPresMaker = new ModifierPresentationMakerUndisturbable(recoverMsgContainer);
            Init(recoverMsgContainer, modPresMaker);
        }

        /// <summary>
        /// Both constructors share this, so the opening text and output are built the same way
        /// whichever maker was chosen. The opening text is used without any parameter substitution.
        /// </summary>
        private void Init(IUndisturbableMessageContainer recoverMsgContainer, IModifierPresentationMaker modifierPresentationMaker)
        {
            string openingMessage = recoverMsgContainer.Opening;

            output = new ActionOpeningOutput(openingMessage, modifierPresentationMaker.MakePresentations());
        }
    }
}
