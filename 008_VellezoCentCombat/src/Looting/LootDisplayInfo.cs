/*
 * Takes a display snapshot of a loot: the looter's name and money are copied, and the item
 * collection reference is shared with the loot.
 */
using System.Collections.Generic;
using Vellezo.Cent.Items;

namespace Vellezo.Cent.Combat.Looting
{
    public class LootDisplayInfo
    {
        private string looterName;
        private int money;
        private IReadOnlyCollection<IItem> items;

        public LootDisplayInfo(Loot loot)
        {
            looterName = loot.Looter.Name;
            money = loot.Money;
            items = loot.Items;
        }
        public string LooterName { get => looterName; }
        public int Money { get => money; }
        public IReadOnlyCollection<IItem> Items { get => items; }
    }
}
