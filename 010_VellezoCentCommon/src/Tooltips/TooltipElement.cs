/*
 * One line of tooltip content: its text, an indent level and a style type. The constructors differ
 * only in which of these they set; anything not given defaults to indent 0 and Normal, and a false
 * flag also yields Normal.
 */
namespace Vellezo.Cent.Common.Tooltips
{
    public class TooltipElement
    {
        private string text = null;
        private int indentLevel = 0;
        private TooltipElementType elementType;

        public TooltipElement(string text)
        {
            Init(text, 0, TooltipElementType.Normal);
        }

        /// <summary>
        /// This constructor always gives a headline an indent of 0.
        /// </summary>
        public TooltipElement(string text, bool headline)
        {
            Init(text, 0, headline ? TooltipElementType.Headline : TooltipElementType.Normal);
        }

        public TooltipElement(string text, int indentLevel)
        {
            Init(text, indentLevel, TooltipElementType.Normal);
        }

        /// <summary>
        /// With lesser false this matches the indent-only constructor.
        /// </summary>
        public TooltipElement(string text, int indentLevel, bool lesser)
        {
            Init(text, indentLevel, lesser ? TooltipElementType.Lesser : TooltipElementType.Normal);
        }

        private void Init(string text, int indentLevel, TooltipElementType elementType)
        {
            this.text = text;
            this.indentLevel = indentLevel;
            this.elementType = elementType;
        }

        public string Text => this.text;

        public int IndentLevel => this.indentLevel;

        public TooltipElementType ElementType => this.elementType;
    }
}
