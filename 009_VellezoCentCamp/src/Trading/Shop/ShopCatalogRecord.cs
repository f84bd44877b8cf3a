/*
 * Serializable snapshot of a ShopCatalog that keeps only item ids, as one string list per
 * category, rather than the item objects. The copying constructor extracts the ids from the live
 * catalog. GetObjectData writes the four lists under fixed keys, and the deserialization
 * constructor reads them back under the same keys. The properties expose the lists read-only.
 */
using Vellezo.Cent.Items.Utils;
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.Camp.Trading.Shop
{

    [Serializable]
    public class ShopCatalogRecord : System.Runtime.Serialization.ISerializable
    {

        private List<string> armors;
        private List<string> weapons;
        private List<string> shields;
        private List<string> ornaments;

        public ShopCatalogRecord(ShopCatalog shopCatalog)
        {
            // Wrapping the extracted ids in a new List copies them, so later changes to the
            // catalog do not alter this record.
            armors = new List<string>(ItemUtils.ExtractIds(shopCatalog.Armors));
            weapons = new List<string>(ItemUtils.ExtractIds(shopCatalog.Weapons));
            shields = new List<string>(ItemUtils.ExtractIds(shopCatalog.Shields));
            ornaments = new List<string>(ItemUtils.ExtractIds(shopCatalog.Ornaments));
        }

        public ShopCatalogRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // These keys must match the ones in GetObjectData. Each list is read back as the same
            // List<string> type it was written as, so the cast holds.
            armors = (List<string>)info.GetValue("armors", typeof(List<string>));
            weapons = (List<string>)info.GetValue("weapons", typeof(List<string>));
            shields = (List<string>)info.GetValue("shields", typeof(List<string>));
            ornaments = (List<string>)info.GetValue("ornaments", typeof(List<string>));
        }

        public IReadOnlyCollection<string> Armors
        {
            get { return this.armors; }
        }

        public IReadOnlyCollection<string> Weapons
        {
            get { return this.weapons; }
        }

        public IReadOnlyCollection<string> Shields
        {
            get { return this.shields; }
        }

        public IReadOnlyCollection<string> Ornaments
        {
            get { return this.ornaments; }
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {

            info.AddValue("armors", armors);
            info.AddValue("weapons", weapons);
            info.AddValue("shields", shields);
            info.AddValue("ornaments", ornaments);

        }

    }

}
