using System;
using System.Collections.Generic;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Display;

namespace Vellezo.Cent.Combat.Looting
{
    /// <summary>
    /// The screen showing a looter what was taken, with its stash filters and item comparisons.
    /// </summary>
    public interface ILootView
    {
        event EventHandler FullStashContentRequested;
        event EventHandler<ItemType> StashTypeContentRequested;
        event EventHandler<IItem> ComparisonRequested;
        event EventHandler Closed;

        void DisplayLoot(LootDisplayInfo displayInfo);
        void DisplayItemComparison(ItemComparison comparison);
        void DisplaySpecificItems(IReadOnlyCollection<IItem> lootItems);
    }
}
