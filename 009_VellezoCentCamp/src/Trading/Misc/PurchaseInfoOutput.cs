/*
 * Collects a preview title and an ordered list of label/value text pairs that describe what a
 * purchase changes.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Camp.Trading.Misc
{
    public class PurchaseInfoOutput
    {
        private string title;
        private List<(string, string)> alterations;

        public PurchaseInfoOutput(string title)
        {
            this.title = title;
            alterations = new List<(string, string)>();
        }

        public string Title => title;
        public IEnumerable<(string, string)> Alterations => alterations;

        /// <summary>
        /// Pairs keep the order in which they were added, which is the order the producer lists the
        /// effects.
        /// </summary>
        public void AddAlterationText(string alteratedField, string alterationValue)
        {
            alterations.Add((alteratedField, alterationValue));
        }
    }
}
