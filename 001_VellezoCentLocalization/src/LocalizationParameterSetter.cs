/*
 * Builds a parameterized string from raw text or a resolved key; each SetParam call replaces the
 * held text with the translator's result, so parameters accumulate across calls.
 */
namespace Vellezo.Cent.Localization
{
    public class LocalizationParameterSetter : LocalizableTextRoot
    {
        private string text;

        public LocalizationParameterSetter(string text)
        {
            this.text = text;
        }

        public LocalizationParameterSetter(LocalizableText text)
        {
            // The key is resolved once here, so later language changes do not update this text.
            this.text = text.GetLocalizedText();
        }

        public string Text
        {
            get
            {
                return text;
            }
        }

        public void SetParam(string paramName, string paramValue)
        {
            text = Translator.SetParam(text, paramName, paramValue);
        }

        public void SetParam(string paramName, int paramValue)
        {
            text = Translator.SetParam(text, paramName, paramValue);
        }
    }
}
