// Stand-in for the Dialogue System's Subtitle, Response, FormattedText (with the [var=] and [lua()] markup
// tags) and CharacterInfo.
using System.Text.RegularExpressions;

namespace PixelCrushers.DialogueSystem
{
    /// <summary>
    /// A line being shown: its speaker and its text (which receivers may change).
    /// </summary>
    public class Subtitle
    {
        public CharacterInfo speakerInfo;
        public FormattedText formattedText;

        public Subtitle(CharacterInfo speakerInfo, FormattedText formattedText)
        {
            this.speakerInfo = speakerInfo;
            this.formattedText = formattedText;
        }
    }

    /// <summary>
    /// One choice of the response menu, leading to its entry.
    /// </summary>
    public class Response
    {
        public FormattedText formattedText;
        public DialogueEntry destinationEntry;

        public Response(FormattedText formattedText, DialogueEntry destinationEntry)
        {
            this.formattedText = formattedText;
            this.destinationEntry = destinationEntry;
        }
    }

    public class CharacterInfo
    {
        public CharacterInfo(bool isPlayer)
        {
            IsPlayer = isPlayer;
        }

        public bool IsPlayer { get; }
    }

    public class FormattedText
    {
        public string text;

        public FormattedText(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// Replaces [var=Name] with the variable's value and [lua(code)] with what the code returns.
        /// </summary>
        internal static string Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            text = Regex.Replace(text, @"\[var=([^\]]+)\]", m => DialogueLua.GetVariable(m.Groups[1].Value).AsString);
            return Regex.Replace(text, @"\[lua\((.*?)\)\]", m => Lua.Run("return " + m.Groups[1].Value).AsString);
        }
    }
}
