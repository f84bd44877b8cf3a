// Stand-in for the Dialogue System's Sequencer: shortcuts, messages, and the commands of a line's sequence
// that steer the conversation (SetContinueMode, WaitForMessage); other commands show or play things and do nothing here.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PixelCrushers.DialogueSystem
{
    public static class Sequencer
    {
        private static readonly Dictionary<string, string> shortcuts = new Dictionary<string, string>();

        /// <summary>
        /// A sequence may then write {{shortcut}} for the value.
        /// </summary>
        public static void RegisterShortcut(string shortcut, string value)
        {
            shortcuts[shortcut] = value;
        }

        public static void UnregisterShortcut(string shortcut)
        {
            shortcuts.Remove(shortcut);
        }

        /// <summary>
        /// Releases a line's WaitForMessage of that message.
        /// </summary>
        public static void Message(string message)
        {
            if (DialogueManager.hasInstance)
            {
                DialogueManager.instance.OnSequencerMessage(message);
            }
        }

        /// <summary>
        /// The commands of a sequence, shortcuts expanded (unknown ones are empty), as name and
        /// argument.
        /// </summary>
        internal static IEnumerable<(string, string)> Commands(string sequence)
        {
            string expanded = sequence ?? string.Empty;
            while (Regex.IsMatch(expanded, @"\{\{\w+\}\}"))
            {
                expanded = Regex.Replace(expanded, @"\{\{(\w+)\}\}", m => shortcuts.TryGetValue(m.Groups[1].Value, out string value) ? value : string.Empty);
            }
            foreach (Match m in Regex.Matches(expanded, @"(\w+)\s*\(\s*([^)]*?)\s*\)"))
            {
                yield return (m.Groups[1].Value, m.Groups[2].Value);
            }
        }
    }
}
