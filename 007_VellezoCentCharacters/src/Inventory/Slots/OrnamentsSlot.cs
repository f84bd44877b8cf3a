/*
 * Holds the worn ornaments plus a stash of spare ones; Wear keeps at most one per OrnamentType.
 * Every change raises OrnamentsChanged with the slot's own list rather than a copy, so handlers
 * see later changes too. StoreCurrent moves all worn ornaments to the stash. DiscardCurrent and
 * DiscardOrnament drop them without stashing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters.Inventory;

using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Ornaments;

namespace Vellezo.Cent.Characters.Inventory.Slots
{
	public class OrnamentsSlot : Slot
	{
		List<IOrnament> wornOrnaments;

		public event EventHandler<OrnamentsSlotEventArgs> OrnamentsChanged;

		public OrnamentsSlot(ISlotDescriptor descriptor, Stash<IOrnament> storage)
			: base(descriptor)
		{
			wornOrnaments = new List<IOrnament>();
			Stash = storage;
		}
		public IReadOnlyCollection<IOrnament> WornOrnaments
		{
			get
			{
				return wornOrnaments;
			}
		}

		public Stash<IOrnament> Stash { get; private set; }

		public bool Wear(IOrnament ornament)
		{
			if (ornament.ItemType != ItemType)
				return false;

			// A worn ornament of the same OrnamentType goes back to the stash first. Wearing a
			// second ornament of a type sends the first to the stash and leaves one of that type
			// worn.
			IOrnament same = wornOrnaments.FirstOrDefault(wo => wo.OrnamentType == ornament.OrnamentType);

			if (same != null)
			{
				wornOrnaments.Remove(same);
				Stash.AddItem(same);
			}

			wornOrnaments.Add(ornament);

			OrnamentsChanged?.Invoke(this, new OrnamentsSlotEventArgs(wornOrnaments));

			return true;
		}

		public void DiscardOrnament(string id)
		{
			// Only the first ornament with that ItemId is removed, and no event fires when none
			// matches.
			IOrnament wo = wornOrnaments.FirstOrDefault(ornament => ornament.ItemId == id);
			if (wo != null)
			{
				wornOrnaments.Remove(wo);
				OrnamentsChanged?.Invoke(this, new OrnamentsSlotEventArgs(wornOrnaments));
			}
		}

		public override void StoreCurrent()
		{
			foreach (var ornament in wornOrnaments)
			{
				Stash.AddItem(ornament);
			}

			wornOrnaments.Clear();

			// Raised even when nothing was worn, so handlers can get an event for an already empty
			// list.
			OrnamentsChanged?.Invoke(this, new OrnamentsSlotEventArgs(wornOrnaments));
		}

		public override void DiscardCurrent()
		{
			wornOrnaments.Clear();

			OrnamentsChanged?.Invoke(this, new OrnamentsSlotEventArgs(wornOrnaments));
		}
	}

	public class OrnamentsSlotEventArgs
	{
		public OrnamentsSlotEventArgs(IReadOnlyCollection<IOrnament> wornOrnaments)
		{
			WornOrnaments = wornOrnaments;
		}
		public IReadOnlyCollection<IOrnament> WornOrnaments { get; private set; }
	}
}
