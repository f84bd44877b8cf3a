/*
 * Do-nothing translator: keys come back unchanged, parameters are left unsubstituted, language
 * changes are ignored and the current language is empty.
 */
namespace Vellezo.Cent.Localization
{
    public class LocalizerNull : ILocalizer
    {
        public string GetCurrentLanguage()
        {
            return string.Empty;
        }

        public string LocalizeKey(string key)
        {
            // With this translator, LocalizableText shows its raw key.
            return key;
        }

        public void SetLanguage(string langCode)
        {
        }

        public string SetParam(string text, string paramName, string value)
        {
            // Placeholders stay in the returned text.
            return text;
        }

        public string SetParam(string text, string paramName, int value)
        {
            return text;
        }

    }
}
