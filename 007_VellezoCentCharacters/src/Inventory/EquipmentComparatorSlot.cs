/*
 * Builds comparisons of a candidate item against what the character currently has equipped in the
 * matching place, pairing the candidate's text info with the equipped item's. For armor, ornaments
 * and shields, the current side is null when nothing is equipped there.
 */
using System.Linq;
using Vellezo.Cent.Items.Equipment;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Items.Display;

namespace Vellezo.Cent.Characters.Inventory
{
    public class EquipmentComparatorSlot : IEquipmentComparator
    {
        private CharInventory inventory;

        public EquipmentComparatorSlot(CharInventory inventory)
        {
            this.inventory = inventory;
        }

        public ItemComparison CompareToArmor(IArmor armor)
        {
            var current = inventory.GetSlotForArmor(armor).WornItem?.GetTextInfo();
            return new ItemComparison(armor.GetTextInfo(), current);
        }

        public ItemComparison CompareToOrnament(IOrnament ornament)
        {
            // Matches on OrnamentType; if several worn ornaments share that type, only the first
            // one enumerated is compared.
            var current = inventory.Ornaments.WornOrnaments.
                FirstOrDefault(wo => wo.OrnamentType == ornament.OrnamentType)?.
                GetTextInfo();
            return new ItemComparison(ornament.GetTextInfo(), current);
        }

        public ItemComparison CompareToShield(IShield shield)
        {
            var current = inventory.Shield.HeldShield?.GetTextInfo();
            return new ItemComparison(shield.GetTextInfo(), current);

        }

        public ItemComparison CompareToWeapon(IWeapon weapon)
        {
            // Unlike the other three methods, this reads HeldWeapon directly, so a held weapon
            // must be present.
            var current = inventory.Weapon.HeldWeapon.GetTextInfo();
            return new ItemComparison(weapon.GetTextInfo(), current);
        }
    }
}
