/*
 * Immutable pairing of a descriptor text with its integer modifier, used to present one modifier
 * entry.
 */
namespace Vellezo.Cent.Combat.Modifiers
{
    public class ModifierElementPresentation
    {
        readonly string descriptor;
        readonly int modifier;

        public ModifierElementPresentation(string descriptor, int modifier)
        {
            this.descriptor = descriptor;
            this.modifier = modifier;
        }

        public string Descriptor => descriptor;
        public int Modifier => modifier;
    }
}
