/*
 * Provides the IModifierPresentationMaker implementations that turn one or two ModifierLists, or a
 * sure or other fixed outcome, into the list of ModifierPresentations a display consumes. Each
 * maker builds a ModifierPresentationTranslator over a descriptor set taken from its arguments or
 * message container, gets one presentation per roll and returns them in a new List in a fixed
 * order. Where there is no roll, the short outcome descriptor stands in for the headline total and
 * the long one is stored as the fallback descriptor. Makers keep references only and do all their
 * work in MakePresentations, so a list reflects its contents at that call.
 */
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Modifiers.Identifiers;
using Vellezo.Cent.Common.Placeholders;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Modifiers {
    /// <summary>
    /// Takes its title and descriptor set directly rather than from a message container, and yields
    /// exactly one presentation.
    /// </summary>
    internal class ModifierPresentationMaker : IModifierPresentationMaker {

        private string modifierOverallTitle;

        private IModifierDescriptorSet modifierDescriptors;

        private ModifierList modifiers;

        public ModifierPresentationMaker(string modifierOverallTitle, IModifierDescriptorSet modifierDescriptors,
         ModifierList modifiers) {
            this.modifierOverallTitle = modifierOverallTitle;
            this.modifierDescriptors = modifierDescriptors;
            this.modifiers = modifiers;
        }

        public IEnumerable<ModifierPresentation> MakePresentations() {

            ModifierPresentationTranslator translator = new ModifierPresentationTranslator(modifierDescriptors);

            ModifierPresentation modifierPresentation = translator.MakeModifierPresentation(
                modifierOverallTitle, modifiers);

            List<ModifierPresentation> presentations = new List<ModifierPresentation>();

            presentations.Add(modifierPresentation);

            return presentations;
        }
    }

    /// <summary>
    /// Yields one presentation for the primary roll, titled and described from the failable message
    /// container.
    /// </summary>
    public class ModifierPresentationMakerFailable : IModifierPresentationMaker  {

        private Messages.Containers.IBasicFailableMessageContainer basicMsgContainer;

        private ModifierList actionModifiers;

        public ModifierPresentationMakerFailable(
            Messages.Containers.IBasicFailableMessageContainer basicMsgContainer, ModifierList actionModifiers) {

            this.basicMsgContainer = basicMsgContainer;
            this.actionModifiers = actionModifiers;
        }

        public IEnumerable<ModifierPresentation> MakePresentations() {

            ModifierPresentationTranslator translator = new ModifierPresentationTranslator(
                basicMsgContainer.ModifierDescriptors);

            ModifierPresentation attackModifierPresentation = translator.MakeModifierPresentation(
                basicMsgContainer.PrimaryRollModifierTitle, actionModifiers);

            List<ModifierPresentation> presentations = new List<ModifierPresentation>();

            presentations.Add(attackModifierPresentation);

            return presentations;
        }
    }

    /// <summary>
    /// For actions that need no roll, the presentation has no details and shows the sure outcome in
    /// place of a total.
    /// </summary>
    public class ModifierPresentationMakerNoRoll : IModifierPresentationMaker {

        private readonly Messages.Containers.IBasicSimpleMessageContainer msgContainer;

        public ModifierPresentationMakerNoRoll(
            Messages.Containers.IBasicSimpleMessageContainer msgContainer) {

            this.msgContainer = msgContainer;
        }

        public IEnumerable<ModifierPresentation> MakePresentations() {

            ModifierPresentationTranslator translator = new ModifierPresentationTranslator(
                msgContainer.ModifierDescriptors);

            // The short sure text becomes the headline total. The long form becomes the fallback
            // descriptor and replaces the default zero.
            string sureText = msgContainer.PotentialOutcomesDescriptors.GetDescriptor(PotentialOutcomes.Sure, true);
            string fallbackTotalModifierDescriptor =
                msgContainer.PotentialOutcomesDescriptors.GetDescriptor(PotentialOutcomes.Sure, false);

            ModifierPresentation noRollModifierPresentation =
                translator.MakeModifierPresentation(msgContainer.NoRollModifierTitle, sureText);

            noRollModifierPresentation.FallbackTotalModifierDescriptor = fallbackTotalModifierDescriptor;

            List<ModifierPresentation> presentations = new List<ModifierPresentation>();

            presentations.Add(noRollModifierPresentation);

            return presentations;
        }
    }

    /// <summary>
    /// Two rolls give two presentations, the primary roll first and then overcome resistance.
    /// Consumers that read by position rely on this order.
    /// </summary>
    public class ModifierPresentationMakerResistable : IModifierPresentationMaker {

        private Messages.Containers.IBasicFailableMessageContainer basicMsgContainer;

        private Messages.Containers.IResistableMessageContainer resistableMsgContainer;

        private ModifierList attackModifiers;

        private ModifierList overcomeResModifiers;

        public ModifierPresentationMakerResistable(
            Messages.Containers.IBasicFailableMessageContainer basicMsgContainer,
            Messages.Containers.IResistableMessageContainer resistableMsgContainer,
            ModifierList attackModifiers, ModifierList overcomeResModifiers) {

            this.basicMsgContainer = basicMsgContainer;
            this.resistableMsgContainer = resistableMsgContainer;
            this.attackModifiers = attackModifiers;
            this.overcomeResModifiers = overcomeResModifiers;
        }


        public IEnumerable<ModifierPresentation> MakePresentations() {

            ModifierPresentationTranslator translator = new ModifierPresentationTranslator(
                basicMsgContainer.ModifierDescriptors);

            ModifierPresentation attackModifierPresentation = translator.MakeModifierPresentation(
                basicMsgContainer.PrimaryRollModifierTitle, attackModifiers);

            ModifierPresentation overcomeResPresentation = translator.MakeModifierPresentation(
                resistableMsgContainer.OvercomeResModifierTitle, overcomeResModifiers);

            List<ModifierPresentation> presentations = new List<ModifierPresentation>();

            presentations.Add(attackModifierPresentation);
            presentations.Add(overcomeResPresentation);

            return presentations;
        }
    }

    /// <summary>
    /// Pairs the attack roll presentation with an armor bypass presentation, which is either a
    /// fixed outcome text or its own list of modifiers.
    /// </summary>
    public class ModifierPresentationMakerStrike : IModifierPresentationMaker {

        private Messages.Containers.IStrikeMessageContainer msgContainer;

        private ModifierList attackModifiers;

        private Armor.ArmorBypassParameterSet armorBypassParameters;

        public ModifierPresentationMakerStrike(Messages.Containers.IStrikeMessageContainer msgContainer,
            ModifierList attackModifiers, Armor.ArmorBypassParameterSet armorBypassParameters) {

            this.msgContainer = msgContainer;
            this.attackModifiers = attackModifiers;
            this.armorBypassParameters = armorBypassParameters;
        }

        public IEnumerable<ModifierPresentation> MakePresentations() {

            ModifierPresentationTranslator translator =
                new ModifierPresentationTranslator(msgContainer.ModifierDescriptors);

            ModifierPresentation attackModifierPresentation =
                translator.MakeModifierPresentation(msgContainer.PrimaryRollModifierTitle, attackModifiers);

            string bypassTitle = msgContainer.ArmorBypassModifierTitle;

            ModifierPresentation armorBypassPresentation;

            // Any outcome other than Roll has no dice, so the bypass is shown as outcome text. In
            // PotentialOutcomesDescriptorSet only Sure and Impossible have descriptors, and any
            // other outcome throws.
            if(armorBypassParameters.OutcomeType != PotentialOutcomes.Roll) {

                string potentialOutcomeText =
                    msgContainer.PotentialOutcomesDescriptors.GetDescriptor(armorBypassParameters.OutcomeType, true);

                string fallbackOutcomeText =
                    msgContainer.PotentialOutcomesDescriptors.GetDescriptor(armorBypassParameters.OutcomeType, false);

                armorBypassPresentation =
                    translator.MakeModifierPresentation(bypassTitle, potentialOutcomeText);

                armorBypassPresentation.FallbackTotalModifierDescriptor = fallbackOutcomeText;

            } else {
                // For a rolled bypass, the bypass modifier set is converted to a ModifierList and
                // the other modifiers are appended after it, so they come last in the details.
                ModifierList armorBypassModifiers =
                    Armor.ModifierSetTransformer.ToModifierList(armorBypassParameters.BypassModifiers);

                foreach(ModifierExpression otherModifier in armorBypassParameters.OtherModifiers.GetModifiers()) {
                    armorBypassModifiers.Add(otherModifier);
                }

                armorBypassPresentation =
                    translator.MakeModifierPresentation(bypassTitle, armorBypassModifiers);
            }

            List<ModifierPresentation> presentations = new List<ModifierPresentation>();

            // The attack presentation comes first and the armor bypass second.
            presentations.Add(attackModifierPresentation);
            presentations.Add(armorBypassPresentation);

            return presentations;
        }
    }

    /// <summary>
    /// Shows the primary roll when modifiers were given. The single-argument constructor leaves
    /// modifiers null, and then the maker shows a sure outcome instead.
    /// </summary>
    public class ModifierPresentationMakerUndisturbable : IModifierPresentationMaker {

        private Messages.Containers.IUndisturbableMessageContainer msgContainer;

        private ModifierList modifiers;

        public ModifierPresentationMakerUndisturbable(Messages.Containers.IUndisturbableMessageContainer msgContainer) {
            this.msgContainer = msgContainer;
        }

        public ModifierPresentationMakerUndisturbable(Messages.Containers.IUndisturbableMessageContainer msgContainer,
                                                      ModifierList modifiers) {

            this.msgContainer = msgContainer;
            this.modifiers = modifiers;
        }

        public IEnumerable<ModifierPresentation> MakePresentations() {

            ModifierPresentationTranslator translator = new ModifierPresentationTranslator(
                msgContainer.ModifierDescriptors);

            ModifierPresentation modifierPresentation;

            // Only a null list selects the sure branch. An empty list still yields a rolled
            // presentation, just with no details.
            if(!(modifiers is null)) {
                modifierPresentation = translator.MakeModifierPresentation(
                    msgContainer.PrimaryRollModifierTitle, modifiers);
            } else {

                string sureText = msgContainer.PotentialOutcomesDescriptors.GetDescriptor(PotentialOutcomes.Sure, true);

                string fallbackTotalModifierDescriptor =
                    msgContainer.PotentialOutcomesDescriptors.GetDescriptor(PotentialOutcomes.Sure, false);

                modifierPresentation =
                    translator.MakeModifierPresentation(msgContainer.PrimaryRollModifierTitle, sureText);

                modifierPresentation.FallbackTotalModifierDescriptor = fallbackTotalModifierDescriptor;
            }

            List<ModifierPresentation> presentations = new List<ModifierPresentation>();

            presentations.Add(modifierPresentation);

            return presentations;
        }
    }
}
