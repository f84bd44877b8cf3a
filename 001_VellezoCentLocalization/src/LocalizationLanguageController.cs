/*
 * Thin wrapper that forwards language reads and changes to the shared translator provided through
 * the base class.
 */
namespace Vellezo.Cent.Localization
{
    public class LocalizationLanguageController : LocalizableTextRoot
    {
        public string GetCurrentLanguage()
        {
            return Translator.GetCurrentLanguage();
        }

        public void SetLanguage(string langCode)
        {
            Translator.SetLanguage(langCode);
        }
    }
}
