/*
 * Holds one worn armor piece plus a stash of spare pieces. Every change of the worn piece goes
 * through the private WornItem setter, which raises ArmorChanged with the old and new piece. Wear
 * stores the current piece before putting on the new one. DiscardCurrent drops it without storing.
 */
using System;
using Vellezo.Cent.Characters.Inventory;

using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;

namespace Vellezo.Cent.Characters.Inventory.Slots
{
	public class ArmorSlot : Slot
	{
		IArmor wornItem;

		public event EventHandler<ArmorSlotEventArgs> ArmorChanged;

		public ArmorSlot(ISlotDescriptor descriptor, Stash<IArmor> storage)
			: base(descriptor)
		{
			Stash = storage;
		}
		public IArmor WornItem
		{
			get
			{
				return wornItem;
			}
			private set
			{
				var old = wornItem;
				wornItem = value;

				ArmorChanged?.Invoke(this, new ArmorSlotEventArgs(old, wornItem));
			}
		}

		public Stash<IArmor> Stash { get; private set; }

		/// <summary>
		/// A piece whose ItemType is not the slot's is refused with false and nothing changes.
		/// Otherwise swapping A for B raises two events, (A, null) then (null, B).
		/// </summary>
		public bool Wear(IArmor armor)
		{
			if (armor.ItemType != ItemType)
				return false;

			StoreCurrent();
			WornItem = armor;
			return true;
		}

		public void Store(IArmor armor)
		{
			Stash.AddItem(armor);
		}

		public override void StoreCurrent()
		{
			if (WornItem != null)
			{
				Store(WornItem);
				WornItem = null;
			}
		}

		public override void DiscardCurrent()
		{
			if (WornItem != null)
			{
				WornItem = null;
			}
		}
	}

	public class ArmorSlotEventArgs : EventArgs
	{
		public ArmorSlotEventArgs(IArmor removedArmorPiece, IArmor wornArmorPiece)
		{
			RemovedArmorPiece = removedArmorPiece;
			WornArmorPiece = wornArmorPiece;
		}

		public IArmor RemovedArmorPiece { get; private set; }
		public IArmor WornArmorPiece { get; private set; }
	}
}
