/*
 * Immutable pairing of a localized description with a signed bonus to a check, optionally tied to
 * one response through checkResponseId. The two-argument constructor passes 0, which
 * CheckModifierCarrier treats as applying to every check.
 */
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.DialogueSystemIntegration.Checks
{
    public class CheckModifier
    {
        private LocalizableText description;
        private int modifier;
        private int checkResponseId;

        public CheckModifier(LocalizableText description, int modifier) : this(description, modifier, 0) { }

        public CheckModifier(LocalizableText description, int modifier, int checkResponseId)
        {
            this.description = description;
            this.modifier = modifier;
            this.checkResponseId = checkResponseId;
        }

        public string Description { get { return description.GetLocalizedText(); } }

        public int Modifier { get { return modifier; } }

        public int CheckResponseId { get { return checkResponseId; } }
    }
}
