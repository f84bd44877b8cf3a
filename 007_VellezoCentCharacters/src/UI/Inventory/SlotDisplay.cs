using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items.UI;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Inventory
{
    /// <summary>
    /// Display of a inventory slot, displaying an Item and its main stats
    /// </summary>
    public class SlotDisplay : ItemDisplay
    {
        /// <summary>
        /// Displays nothing in this slot (an icon for empty slots)
        /// </summary>
        /// <param name="emptySlot"></param>
        public void DisplayEmpty(Sprite emptySlot)
        {
            // Clearing the contained item is what lets subclasses treat the slot as empty, for
            // example to block clearing.
            currentItemContainer.ContainedItem = null;
            imgItem.sprite = emptySlot;

            // Zeroed quick info so that stats from the previously shown item do not remain on
            // screen.
            quickInfo.SetInfo(new ItemQuickInfo(0, 0, 0, 0, 0));
            // Runs the same post-change hook as a real item display, so overrides see the empty
            // state too.
            ItemChangePrimitive();
        }
    }
}
