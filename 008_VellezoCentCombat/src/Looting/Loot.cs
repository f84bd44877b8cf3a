/*
 * Holds the plundered result for one looter: the money gathered and the items that looter is
 * allowed to use.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Equipment;

namespace Vellezo.Cent.Combat.Looting
{
    public class Loot
    {
        private Character looter;
        private int money;
        private IReadOnlyCollection<IItem> items;

        public Loot(Character looter, int money, IReadOnlyCollection<IItem> items)
        {
            this.looter = looter;
            this.money = money;
            this.items = items;
        }

        public Character Looter { get => looter; }
        public int Money { get => money; }
        public IReadOnlyCollection<IItem> Items { get => items; }

        /// <summary>
        /// True when there is at least one item or the money is positive. Zero money with a null or
        /// empty item list counts as empty, and LootProcess then skips that looter.
        /// </summary>
        public bool NotEmpty { get => (items != null && items.Count > 0) || money > 0; }
    }
}
