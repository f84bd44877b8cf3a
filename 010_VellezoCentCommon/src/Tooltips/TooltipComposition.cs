/*
 * Collects a tooltip's title, optional subtitle and ordered elements for a tooltip view to render.
 * Each Add overload builds a TooltipElement through the matching constructor and appends it, so
 * elements come out in the order they were added.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Common.Tooltips
{
    public class TooltipComposition
    {
        private readonly string title = null;
        private readonly string subTitle = null;
        private IList<TooltipElement> elements = null;

        /// <summary>
        /// Uses an empty subtitle, which TooltipTextStyler.MakeTitle treats as no subtitle.
        /// </summary>
        public TooltipComposition(string title):this(title, string.Empty)
        {
        }

        public TooltipComposition(string title, string subTitle)
        {
            this.title = title;
            this.subTitle = subTitle;

            this.elements = new List<TooltipElement>();
        }

        public string Title => this.title;
        public string SubTitle => this.subTitle;
        /// <summary>
        /// Exposes the live list, so later Add calls also show up in an enumeration obtained
        /// earlier.
        /// </summary>
        public IEnumerable<TooltipElement> Elements => this.elements;

        public void Add(TooltipElement element)
        {
            this.elements.Add(element);
        }

        public void Add(string text)
        {
            this.elements.Add(new TooltipElement(text));
        }

        public void Add(string text, bool headline)
        {
            this.elements.Add(new TooltipElement(text, headline));
        }

        public void Add(string text, int indentLevel)
        {
            this.elements.Add(new TooltipElement(text, indentLevel));
        }

        public void Add(string text, int indentLevel, bool lesser)
        {
            this.elements.Add(new TooltipElement(text, indentLevel, lesser));
        }
    }
}
