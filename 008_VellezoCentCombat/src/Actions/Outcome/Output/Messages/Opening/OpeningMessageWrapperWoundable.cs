/*
 * Builds the opening for a strike. The target body part's name fills the BODY_PART parameter of
 * the strike opening text, and the modifier presentations draw on the attack modifiers and the
 * armor bypass parameters.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages.Opening
{
    public class OpeningMessageWrapperWoundable : OpeningMessageWrapper
    {
        public OpeningMessageWrapperWoundable(IBodyPart bpTarget, IStrikeMessageContainer strikeMsgContainer, ModifierList attackModifiers, ArmorBypassParameterSet armorBypassParameters)
        {
            string bodyPartParamName = "BODY_PART";
            string bodyPartName = bpTarget.BodyPartName;

            LocalizationParameterSetter locParS = new LocalizationParameterSetter(strikeMsgContainer.Opening);
            locParS.SetParam(bodyPartParamName, bodyPartName);
            string openingMessage = locParS.Text;

            // Only this wrapper passes armor bypass parameters to its presentation maker; the
            // other opening wrappers here take at most modifier lists.
            IModifierPresentationMaker modPresMaker = new ModifierPresentationMakerStrike(strikeMsgContainer, attackModifiers, armorBypassParameters);

            output = new ActionOpeningOutput(openingMessage, modPresMaker.MakePresentations());
        }
    }
}
