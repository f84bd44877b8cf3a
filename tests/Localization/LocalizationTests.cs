/*
 * Checks parameter filling and language switching of localized text, using an in-test two-language
 * localizer provided as the root localizer.
 */
using System.Collections.Generic;
using UnityEngine;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.Localization
{
    public class LocalizationTests
    {
        /// <summary>A translator with two languages whose texts hold ${NAME} parameters.</summary>
        private class TableLocalizer : ILocalizer
        {
            /// <summary>
            /// Both languages hold the same key, so switching language changes only the template
            /// text.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>
            {
                ["en"] = new Dictionary<string, string> { ["greet"] = "Hail ${NAME}, ${COUNT} men" },
                ["it"] = new Dictionary<string, string> { ["greet"] = "Ave ${NAME}, ${COUNT} uomini" },
            };
            private string language = "en";

            public string GetCurrentLanguage() => language;
            /// <summary>
            /// An unknown language or key throws from the dictionary lookup.
            /// </summary>
            public string LocalizeKey(string key) => tables[language][key];
            public void SetLanguage(string langCode) => language = langCode;
            /// <summary>
            /// Fills every occurrence of ${paramName}, and a name not in the text leaves the text
            /// unchanged.
            /// </summary>
            public string SetParam(string text, string paramName, string value) => text.Replace("${" + paramName + "}", value);
            public string SetParam(string text, string paramName, int value) => SetParam(text, paramName, value.ToString());
        }

        [Fact]
        public void LocalizedTextFillsParametersAndFollowsTheLanguage()
        {
            EngineHost.Reset();
            LocalizableTextRoot.Provide(new TableLocalizer());
            var text = new LocalizableText("greet");

            var setter = new LocalizationParameterSetter(text);
            setter.SetParam("NAME", "Marcus");
            setter.SetParam("COUNT", 80);
            Assert.Equal("Hail Marcus, 80 men", setter.Text);

            new LocalizationLanguageController().SetLanguage("it");
            // The text itself now localizes to the Italian template with its parameters unfilled,
            // while the setter keeps the English text it filled before the switch.
            Assert.Equal("Ave ${NAME}, ${COUNT} uomini", text.GetLocalizedText());
            Assert.Equal("Hail Marcus, 80 men", setter.Text);
        }
    }
}
