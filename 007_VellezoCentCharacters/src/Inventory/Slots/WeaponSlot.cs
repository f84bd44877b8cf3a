/*
 * Holds one wielded weapon plus a stash of spare weapons, with a fallback weapon standing in
 * whenever the hand is empty. HeldWeapon returns that fallback instead of null. StoreCurrent and
 * DiscardCurrent leave the fallback alone, so it never reaches the stash.
 */
using System;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Characters.Inventory.Slots
{
	public class WeaponSlot : Slot
	{
		IWeapon heldWeapon;
		IWeapon nullWeapon;

		public event EventHandler<WeaponSlotEventArgs> WeaponChanged;

		public WeaponSlot(SlotDescriptor descriptor, Stash<IWeapon> storage, IWeapon nullWeapon)
			: base(descriptor)
		{
			Stash = storage;
			this.nullWeapon = nullWeapon;
		}

		public IWeapon HeldWeapon
		{
			get
			{
				return heldWeapon ?? nullWeapon;
			}
			private set
			{
				var old = heldWeapon;
				heldWeapon = value;

				// The event's old value is the raw field, which can be null, while its new value
				// uses the fallback; dropping weapon A reports (A, fallback).
				WeaponChanged?.Invoke(this, new WeaponSlotEventArgs(old, heldWeapon ?? nullWeapon));
			}
		}

		public Stash<IWeapon> Stash { get; private set; }

		public bool Wield(IWeapon weapon)
		{
			if (weapon.ItemType != ItemType)
				return false;

			StoreCurrent();
			HeldWeapon = weapon;
			return true;
		}

		public void Store(IWeapon weapon)
		{
			Stash.AddItem(weapon);
		}

		public override void StoreCurrent()
		{
			// IWeapon is an interface, so != compares references; only a real weapon, never the
			// fallback, is stored.
			if (HeldWeapon != nullWeapon)
			{
				Store(HeldWeapon);
				HeldWeapon = null;
			}
		}

		public override void DiscardCurrent()
		{
			if (HeldWeapon != nullWeapon)
			{
				HeldWeapon = null;
			}
		}
	}

	public class WeaponSlotEventArgs : EventArgs
	{
		public WeaponSlotEventArgs(IWeapon removedWeapon, IWeapon heldWeapon)
		{
			RemovedWeapon = removedWeapon;
			HeldWeapon = heldWeapon;
		}

		public IWeapon RemovedWeapon { get; private set; }
		public IWeapon HeldWeapon { get; private set; }
	}
}
