/*
 * Base for equipment slots: it reads its name and accepted ItemType from the descriptor on each
 * access. Subclasses say how to store or discard what they hold.
 */
using Vellezo.Cent.Items;

namespace Vellezo.Cent.Characters.Inventory.Slots
{
	public abstract class Slot
	{
		protected ISlotDescriptor descriptor;

		public Slot(ISlotDescriptor descriptor)
		{
			this.descriptor = descriptor;
		}

		public string SlotName { get { return descriptor.SlotName; } }
		public ItemType ItemType { get { return descriptor.ItemType; } }

		public abstract void StoreCurrent();

		public abstract void DiscardCurrent();
	}
}
