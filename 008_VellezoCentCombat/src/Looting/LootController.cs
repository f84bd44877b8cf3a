/*
 * Connects a loot view to its model. It shows the loot at construction, answers stash and
 * comparison requests from the view, and on close stores the loot with the looter before raising
 * Finished.
 */
using System;
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items;

namespace Vellezo.Cent.Combat.Looting
{
    public class LootController
    {
        private ILootView view;
        private LootModel model;

        public event EventHandler Finished;

        public LootController(ILootView lootView, LootModel lootModel)
        {
            view = lootView;
            model = lootModel;

            // The loot is displayed before the view's events are subscribed.
            view.DisplayLoot(model.DisplayInfo);

            view.FullStashContentRequested += View_FullStashContentRequested;
            view.StashTypeContentRequested += View_StashTypeContentRequested;
            view.ComparisonRequested += View_ComparisonRequested;
            view.Closed += View_Closed;
        }

        private void View_FullStashContentRequested(object sender, EventArgs e)
        {
            view.DisplaySpecificItems(model.GetFullStash());
        }

        private void View_StashTypeContentRequested(object sender, ItemType itemType)
        {
            view.DisplaySpecificItems(model.GetStashByType(itemType));
        }
        /// <summary>
        /// A null item yields an empty comparison from the model, not an error.
        /// </summary>
        private void View_ComparisonRequested(object sender, IItem itemViewing)
        {
            ItemComparison comparison = model.CompareItem(itemViewing);
            view.DisplayItemComparison(comparison);
        }

        private void View_Closed(object sender, EventArgs e)
        {
            // Loot is handed to the looter only when the view closes, and Finished is raised after
            // that, so the next loot waits until this one is stored.
            model.Assign();

            Finished?.Invoke(this, EventArgs.Empty);
        }
    }
}
