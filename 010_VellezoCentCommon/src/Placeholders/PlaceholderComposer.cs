/*
 * Fills numbered placeholders in a template, given either as text or as a LocalizableText that is
 * localized first. Parameters are set in order to PAR1, PAR2 and so on through
 * LocalizationParameterSetter, and the method returns the setter's final text.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Common.Placeholders
{
    public static class PlaceholderComposer
    {
        /// <summary>
        /// For n = 3 this gives "PAR3"; n is not range checked.
        /// </summary>
        public static string GetParN(int n)
        {
            return string.Format("{0}{1}", GenericPlaceholders.PAR, n);
        }

        public static string MultipleParamSet(string template, string[] parameters)
        {
            // An empty array returns the template unchanged without creating a setter, while a
            // null array throws on Length.
            if (parameters.Length > 0)
            {
                LocalizationParameterSetter lps = new LocalizationParameterSetter(template);
                for (int parIndex = 0; parIndex < parameters.Length; parIndex++)
                {
                    // The index is shifted by one, so parameters[0] fills PAR1 and parameters[1]
                    // fills PAR2.
                    lps.SetParam(GetParN(parIndex + 1), parameters[parIndex]);
                }
                return lps.Text;
            }
            return template;
        }

        public static string MultipleParamSet(LocalizableText localizableTemplate, string[] parameters)
        {
            return MultipleParamSet(localizableTemplate.GetLocalizedText(), parameters);
        }

        public static string SingleParamSet(string template, string parameter)
        {
            LocalizationParameterSetter lps = new LocalizationParameterSetter(template);
            lps.SetParam(GenericPlaceholders.PAR1, parameter);
            return lps.Text;
        }

        public static string SingleParamSet(LocalizableText localizableTemplate, string parameter)
        {
            return SingleParamSet(localizableTemplate.GetLocalizedText(), parameter);
        }
    }
}
