/*
 * Implements ILocalizer over a Dialogue System TextTable. Keys are looked up for the language that
 * PixelCrushers.DialogueSystem.Localization reports, language changes go through
 * DialogueManager.SetLanguage, and placeholder filling is delegated to LocalizationUtils. Because
 * LocalizeKey reads the current language on every call, a SetLanguage call affects later lookups
 * without rebuilding this object.
 */
using Vellezo.Cent.DialogueSystemIntegration.Localization.Utils;
using Vellezo.Cent.Localization;

using PixelCrushers;
using PixelCrushers.DialogueSystem;

namespace Vellezo.Cent.DialogueSystemIntegration.Localization
{
    public class LocalizerDS : ILocalizer
    {
        private readonly TextTable localizedText;

        public LocalizerDS(TextTable localizedText)
        {
            this.localizedText = localizedText;
        }

        public string GetCurrentLanguage()
        {
            return PixelCrushers.DialogueSystem.Localization.Language;
        }

        public string LocalizeKey(string key)
        {
            return localizedText.GetFieldTextForLanguage(key, GetCurrentLanguage());
        }

        public void SetLanguage(string langCode)
        {
            DialogueManager.SetLanguage(langCode);
        }

        public string SetParam(string text, string paramName, string value)
        {
            return LocalizationUtils.SetParam(text, paramName, value);
        }

        public string SetParam(string text, string paramName, int value)
        {
            return LocalizationUtils.SetParam(text, paramName, value);
        }
    }
}
