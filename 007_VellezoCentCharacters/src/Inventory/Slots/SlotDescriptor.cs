/*
 * Editor asset naming a slot and the one ItemType it accepts; SlotName is looked up through the
 * localization text on every read.
 */
using UnityEngine;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Items;

namespace Vellezo.Cent.Characters.Inventory.Slots
{
	[CreateAssetMenu(fileName = "Slot", menuName = "Cent/Inventory/Slot")]
	public class SlotDescriptor : ScriptableObject, ISlotDescriptor
	{
		[SerializeField]
		LocalizableText slotName;

		[SerializeField]
		ItemType itemType;

		public string SlotName { get { return slotName.GetLocalizedText(); } }
		public ItemType ItemType { get { return itemType; } }

		private void OnValidate()
		{
		}
	}
}
