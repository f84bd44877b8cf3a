/*
 * Holds one shield in hand plus a stash of spare shields. Every change of the held shield goes
 * through the private HeldShield setter, which raises ShieldChanged with the old and new shield.
 * Hold stores the current shield before taking the new one. DiscardCurrent drops it without
 * storing.
 */
using System;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Shields;

namespace Vellezo.Cent.Characters.Inventory.Slots
{
	public class ShieldSlot : Slot
	{
		IShield heldShield;
		public event EventHandler<ShieldSlotEventArgs> ShieldChanged;

		public ShieldSlot(SlotDescriptor descriptor, Stash<IShield> storage)
			: base(descriptor)
		{
			Stash = storage;
		}

		public IShield HeldShield
		{
			get
			{
				return heldShield;
			}
			private set
			{
				var old = heldShield;
				heldShield = value;

				ShieldChanged?.Invoke(this, new ShieldSlotEventArgs(old, heldShield));
			}
		}

		public Stash<IShield> Stash { get; private set; }

		/// <summary>
		/// Refused with false and no change when the shield's ItemType is not the slot's. Replacing
		/// shield A with B raises (A, null) then (null, B).
		/// </summary>
		public bool Hold(IShield shield)
		{
			if (shield.ItemType != ItemType)
				return false;

			StoreCurrent();
			HeldShield = shield;
			return true;
		}

		public void Store(IShield shield)
		{
			Stash.AddItem(shield);
		}

		public override void StoreCurrent()
		{
			if (HeldShield != null)
			{
				Store(HeldShield);
				HeldShield = null;
			}
		}

		public override void DiscardCurrent()
		{
			if (HeldShield != null)
			{
				HeldShield = null;
			}
		}
	}

	public class ShieldSlotEventArgs : EventArgs
	{
		public ShieldSlotEventArgs(IShield removedShield, IShield heldShield)
		{
			RemovedShield = removedShield;
			HeldShield = heldShield;
		}

		public IShield RemovedShield { get; private set; }
		public IShield HeldShield { get; private set; }
	}
}
