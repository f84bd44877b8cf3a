/*
 * A levelable trait whose level progress lives in the LevelableWrapper base, through the
 * controller passed in, plus a localizable name.
 */
using Vellezo.Cent.Localization;
using Vellezo.Cent.Levelable;

namespace Vellezo.Cent.Characters.Traits
{
    public class LevelableTrait : LevelableWrapper, ILevelableTrait
    {
        private LocalizableText traitName;
        public LevelableTrait(LocalizableText traitName, int initialLevel, LevelableController traitLevelableController)
        {
            this.traitName = traitName;
            PrimaryLevelableController = traitLevelableController;
        }

        /// <summary>
        /// Resolves the localized text on every call rather than storing a string.
        /// </summary>
        public string GetTraitName() => traitName.GetLocalizedText();
    }
}
