/*
 * Converts modifier data into ModifierPresentation objects, using a descriptor set to turn each
 * modifier type into display text, or wraps a given total text when there is nothing to itemize.
 */
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.Placeholders;
using Vellezo.Cent.Common.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Modifiers {

    public class ModifierPresentationTranslator {

        private IModifierDescriptorSet descriptors;

        public ModifierPresentationTranslator(IModifierDescriptorSet descriptors) {
            this.descriptors = descriptors;
        }

        /// <summary>
        /// The headline shows the list total formatted by NumberToString with true. For each
        /// element, the descriptor is looked up by the type's id through its string conversion, the
        /// element's Parameters fill the descriptor's placeholders, and the raw modifier value is
        /// kept alongside the text. Details follow the order of GetModifiers.
        /// </summary>
        public ModifierPresentation MakeModifierPresentation(string modifierTitle, ModifierList modifierElements) {

            ModifierHeadlinePresentation headline =
                MakeHeadline(modifierTitle, ReadableValue.NumberToString(modifierElements.GetTotal(), true));

            List<ModifierElementPresentation> details = new List<ModifierElementPresentation>();

            foreach(ModifierExpression modifierEl in modifierElements.GetModifiers()) {

                ModifierElementPresentation presentation =
                    new ModifierElementPresentation(
                        PlaceholderComposer.MultipleParamSet(descriptors.GetDescriptor((string)modifierEl.ModifierType),
                                                                              modifierEl.Parameters),
                        modifierEl.Modifier);

                details.Add(presentation);
            }

            return new ModifierPresentation(headline, details);
        }

        /// <summary>
        /// Used when there is no roll to itemize. The caller supplies the total text, and the
        /// details are empty.
        /// </summary>
        public ModifierPresentation MakeModifierPresentation(string modifierTitle, string totalModifierValue) {

            ModifierHeadlinePresentation headline = MakeHeadline(modifierTitle, totalModifierValue);

            return new ModifierPresentation(headline, Enumerable.Empty<ModifierElementPresentation>());
        }

        public ModifierHeadlinePresentation MakeHeadline(string modifierTitle, string totalModifierValue) {
            return new ModifierHeadlinePresentation(modifierTitle, totalModifierValue);
        }

        /// <summary>
        /// Formats an int total the same way as the list overload formats the list's total.
        /// </summary>
        public ModifierHeadlinePresentation MakeHeadline(string modifierTitle, int totalModifierValue) {
            return new ModifierHeadlinePresentation(modifierTitle, ReadableValue.NumberToString(totalModifierValue, true));
        }
    }
}
