/*
 * Contract for a translation service covering key lookup, language switching and substitution of
 * named parameters into text.
 */
namespace Vellezo.Cent.Localization
{
    public interface ILocalizer
    {
        string GetCurrentLanguage();
        string LocalizeKey(string key);
        void SetLanguage(string langCode);
        string SetParam(string text, string paramName, string value);
        string SetParam(string text, string paramName, int value);
    }
}
