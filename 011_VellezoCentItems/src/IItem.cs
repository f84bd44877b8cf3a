/*
 * The common contract for all item instances; weapons, shields, armor and ornaments extend it.
 * Besides display data and Value, it builds text and quick info. CompareToEquipped, EquipItem,
 * StoreItem and RemoveItem each take a helper that has one method per item category. EquipItem
 * reports success as a bool.
 */
using UnityEngine;

namespace Vellezo.Cent.Items
{
    using Vellezo.Cent.Items.Armors;
    using Vellezo.Cent.Items.Display;
    using Vellezo.Cent.Items.Equipment;
    using Vellezo.Cent.Items.Ornaments;
    using Vellezo.Cent.Items.Shields;
    using Vellezo.Cent.Items.Weapons;

    public interface IItem
    {
        string DisplayName { get; }
        Sprite Icon { get; }
        Sprite SmallIcon { get; }
        string ItemId { get; }
        ItemType ItemType { get; }
        int Splendor { get; }

        int Value();
        ItemTextInfo GetTextInfo();
        ItemTextInfo GetTextInfoFormation();
        ItemQuickInfo GetQuickInfo();
        ItemComparison CompareToEquipped(IEquipmentComparator comparator);
        bool EquipItem(IItemEquipper equipper);
        void StoreItem(IItemStorer storer);
        void RemoveItem(IItemStorer storer);
    }
}
