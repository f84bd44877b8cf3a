/*
 * Gives localizable names for the four traits: humanitas, integrity, religion and valor.
 */
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Characters.Traits
{
    public interface ITraitNameTable
    {
        LocalizableText Humanitas { get; }
        LocalizableText Integrity { get; }
        LocalizableText Religion { get; }
        LocalizableText Valor { get; }
    }
}
