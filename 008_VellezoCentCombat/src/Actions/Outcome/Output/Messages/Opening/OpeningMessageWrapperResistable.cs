/*
 * Builds the opening for a resistable action. The sub-action description fills the opening text's
 * SUB parameter, and the modifier presentations draw on both the attack modifiers and the
 * modifiers for overcoming resistance.
 */
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages.Opening
{
    public class OpeningMessageWrapperResistable : OpeningMessageWrapper
    {
        public OpeningMessageWrapperResistable(string subActionDescription,
            IBasicFailableMessageContainer basicMsgContainer,
            IResistableMessageContainer resistableMsgContainer,
            ModifierList attackModifiers,
            ModifierList overcomeResModifiers
        )
        {
            string paramName = "SUB";

            LocalizationParameterSetter parS = new LocalizationParameterSetter(basicMsgContainer.Opening);
            parS.SetParam(paramName, subActionDescription);
            string openingMessage = parS.Text;

            // The two modifier lists are passed separately: attack modifiers first,
            // overcome-resistance modifiers second.
            IModifierPresentationMaker modPresMaker = new ModifierPresentationMakerResistable(
                basicMsgContainer, resistableMsgContainer,
                attackModifiers,
                overcomeResModifiers
            );

            output = new ActionOpeningOutput(openingMessage, modPresMaker.MakePresentations());
        }
    }
}
