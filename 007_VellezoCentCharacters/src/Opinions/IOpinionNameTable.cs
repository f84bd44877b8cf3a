/*
 * Gives localizable names for two opinions: of the caesar and of the troop.
 */
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Characters.Opinions
{
    public interface IOpinionNameTable
    {
        LocalizableText Caesar { get; }
        LocalizableText Troop { get; }
    }
}
