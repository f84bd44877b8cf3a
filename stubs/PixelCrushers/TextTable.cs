// Stand-in for the Pixel Crushers TextTable asset: text fields with a text per language, and import of
// another table.
using System.Collections.Generic;
using UnityEngine;

namespace PixelCrushers
{
    public class TextTable : ScriptableObject
    {
        private const string DefaultLanguage = "Default";

        private readonly List<string> fieldNames = new List<string>();
        private readonly Dictionary<string, Dictionary<string, string>> texts = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Adds the field when new; an empty language is the default one.
        /// </summary>
        public void SetFieldTextForLanguage(string fieldName, string language, string text)
        {
            if (!texts.ContainsKey(fieldName))
            {
                fieldNames.Add(fieldName);
                texts[fieldName] = new Dictionary<string, string>();
            }
            texts[fieldName][string.IsNullOrEmpty(language) ? DefaultLanguage : language] = text;
        }

        /// <summary>
        /// Falls back to the default language's text where the language has none; empty for an
        /// unknown field.
        /// </summary>
        public string GetFieldTextForLanguage(string fieldName, string language)
        {
            if (!texts.TryGetValue(fieldName, out Dictionary<string, string> byLanguage))
            {
                return string.Empty;
            }
            if (!string.IsNullOrEmpty(language) && byLanguage.TryGetValue(language, out string text) && !string.IsNullOrEmpty(text))
            {
                return text;
            }
            return byLanguage.TryGetValue(DefaultLanguage, out text) ? text : string.Empty;
        }

        /// <summary>
        /// In the order the fields were added.
        /// </summary>
        public string[] GetFieldNames()
        {
            return fieldNames.ToArray();
        }

        /// <summary>
        /// Copies every field and language of the other table, overwriting same-named fields.
        /// </summary>
        public void ImportOtherTextTable(TextTable other)
        {
            foreach (string fieldName in other.fieldNames)
            {
                foreach (KeyValuePair<string, string> text in other.texts[fieldName])
                {
                    SetFieldTextForLanguage(fieldName, text.Key, text.Value);
                }
            }
        }
    }
}
