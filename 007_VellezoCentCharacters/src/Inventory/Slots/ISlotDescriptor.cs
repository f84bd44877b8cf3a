/*
 * Names an inventory slot and the item type it holds.
 */
using Vellezo.Cent.Items;

namespace Vellezo.Cent.Characters.Inventory.Slots
{
    public interface ISlotDescriptor
    {
        ItemType ItemType { get; }
        string SlotName { get; }
    }
}
