/*
 * Holds what a modifier display shows for one roll: a headline, the per-modifier details and a
 * fallback total descriptor.
 */
using Vellezo.Cent.Common.Utils;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Modifiers {

    public class ModifierPresentation {

        private ModifierHeadlinePresentation headline;

        private IEnumerable<ModifierElementPresentation> details;

        private string fallbackTotalModifierDescriptor;

        public ModifierPresentation(
            ModifierHeadlinePresentation headline,
            IEnumerable<ModifierElementPresentation> details) {

            this.headline = headline;
            this.details = details;

            // Defaults to zero, formatted by ReadableValue.NumberToString with false. Makers
            // without a roll overwrite it through the setter with a long outcome text.
            fallbackTotalModifierDescriptor = ReadableValue.NumberToString(0, false);
        }

        public ModifierHeadlinePresentation Headline {
            get {
                return headline;
            }
        }

        public IEnumerable<ModifierElementPresentation> Details {
            get {
                return details;
            }
        }

        public string FallbackTotalModifierDescriptor {
            get {
                return fallbackTotalModifierDescriptor;
            }
            set {
                fallbackTotalModifierDescriptor = value;
            }
        }
    }
}
