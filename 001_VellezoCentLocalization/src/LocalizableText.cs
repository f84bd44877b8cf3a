/*
 * Serializable text that stores only a localization key and resolves it through the shared
 * translator each time it is asked for.
 */
using UnityEngine;

namespace Vellezo.Cent.Localization
{
    [System.Serializable]
    public class LocalizableText : LocalizableTextRoot
    {
        [SerializeField]
        private string localizationKey;

        public LocalizableText(string localizationKey)
        {
            this.localizationKey = localizationKey;
        }

        public string LocalizationKey
        {
            get
            {
                return localizationKey;
            }
        }

        public string GetLocalizedText()
        {
            // The result is not cached, so it follows the translator's current language.
            return Translator.LocalizeKey(localizationKey);
        }

        public bool IsValid()
        {
            return !string.IsNullOrEmpty(localizationKey);
        }
    }
}
