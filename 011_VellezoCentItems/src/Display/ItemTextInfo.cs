/*
 * Named container that an item fills with display groups in order. Empty groups are discarded when
 * added.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Items.Display {
    public class ItemTextInfo {
        private string name;
        private List<ItemDataGroup> dataGroups;

        public ItemTextInfo(string name) {
            this.name = name;
            dataGroups = new List<ItemDataGroup>();
        }

        public string Name {
            get { return name; }
        }

        /// <summary>
        /// The setter replaces the whole list, and groups assigned this way skip the empty-group
        /// check of AddDataGroup.
        /// </summary>
        public List<ItemDataGroup> DataGroups {
            get { return dataGroups; }
            set { dataGroups = value; }
        }

        public void AddDataGroup(ItemDataGroup dataGroup) {
            if (dataGroup.Data.Count > 0) {
                dataGroups.Add(dataGroup);
            }
        }
    }
}
