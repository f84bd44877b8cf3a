/*
 * Replaces one named placeholder in a localization template and returns the resulting text,
 * through a new LocalizationParameterSetter on each call.
 */
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    internal static class ActionTooltipUtils
    {
        /// <summary>
        /// Uses "PAR1" as the placeholder for single-value templates.
        /// </summary>
        internal static string ComposeText(string template, string value)
        {
            return ComposeText(template, "PAR1", value);
        }

        internal static string ComposeText(string template, string placeholder, string value)
        {
            LocalizationParameterSetter lpSetter = new LocalizationParameterSetter(template);
            lpSetter.SetParam(placeholder, value);
            return lpSetter.Text;
        }
    }
}
