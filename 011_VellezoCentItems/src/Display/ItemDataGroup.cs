/*
 * An optionally titled list of name–value rows. The parameterless constructor uses an empty title,
 * and Data is exposed read-only so rows are added only through AddDatum.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Items.Display
{
    public class ItemDataGroup
    {
        private string title;
        private List<ItemDatum> data;

        public ItemDataGroup()
        {
            Init(string.Empty);
        }

        public ItemDataGroup(string title)
        {
            Init(title);
        }

        public string Title => title;
        public IReadOnlyCollection<ItemDatum> Data => data;

        public void AddDatum(ItemDatum datum)
        {
            data.Add(datum);
        }

        private void Init(string title)
        {
            this.title = title;
            this.data = new List<ItemDatum>();
        }
    }
}
