/*
 * Builds raw loots per looter, merging every spoils inventory for the same looter into one entry.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.Combat.Looting
{
    public class RawLootCollection
    {
        private List<RawLoot> rawLoots;

        public IReadOnlyCollection<RawLoot> Loots { get => rawLoots; }
        public bool IsEmpty { get => rawLoots.Count == 0; }

        public RawLootCollection()
        {
            rawLoots = new List<RawLoot>();
        }

        public void AddLoot(Character looter, CharInventory spoils)
        {
            // Looters are matched by Id, so a second spoils for the same character joins that
            // character's existing raw loot and keeps the first-seen order.
            RawLoot rawLoot = rawLoots.FirstOrDefault(l => l.Looter.Id == looter.Id);
            if (rawLoot != null)
            {
                rawLoot.AddSpoils(spoils);
            }
            else
            {
                rawLoots.Add(new RawLoot(looter, spoils));
            }
        }
    }
}
