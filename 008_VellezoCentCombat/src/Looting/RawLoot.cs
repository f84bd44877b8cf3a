/*
 * Groups one looter with every inventory they may loot; the constructor guarantees at least one.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.Combat.Looting
{
    public class RawLoot
    {
        private Character looter;
        private List<CharInventory> spoilsSet;

        public RawLoot(Character looter, CharInventory spoils)
        {
            this.looter = looter;
            this.spoilsSet = new List<CharInventory>() { spoils };
        }

        public Character Looter { get => looter; }
        public List<CharInventory> SpoilsSet { get => spoilsSet; }

        public void AddSpoils(CharInventory spoils)
        {
            spoilsSet.Add(spoils);
        }
    }
}
