/*
 * Holds the shop's stock as four lists, one per category, exposed read-only. Each category has its
 * own add and remove, and there is a merged view of all items. Reset builds the lists, and the
 * constructor relies on it for the fields to be non-null.
 */
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using System.Collections.Generic;

namespace Vellezo.Cent.Camp.Trading.Shop
{
    public class ShopCatalog
    {
        private List<IArmor> armors;
        private List<IWeapon> weapons;
        private List<IShield> shields;
        private List<IOrnament> ornaments;

        public ShopCatalog()
        {
            Reset();
        }

        /// <summary>
        /// These return the live lists, not copies, so a caller sees later changes until Reset
        /// swaps the lists out.
        /// </summary>
        public IReadOnlyCollection<IArmor> Armors => armors;

        public IReadOnlyCollection<IWeapon> Weapons => weapons;

        public IReadOnlyCollection<IShield> Shields => shields;

        public IReadOnlyCollection<IOrnament> Ornaments => ornaments;

        public void AddArmor(IArmor armor)
        {
            armors.Add(armor);
        }

        public void AddWeapon(IWeapon weapon)
        {
            weapons.Add(weapon);
        }

        public void AddShield(IShield shield)
        {
            shields.Add(shield);
        }

        public void AddOrnament(IOrnament ornament)
        {
            ornaments.Add(ornament);
        }

        /// <summary>
        /// List.Remove drops the first entry equal to the argument and quietly does nothing if none
        /// matches.
        /// </summary>
        public void RemoveArmor(IArmor armor)
        {
            armors.Remove(armor);
        }

        public void RemoveWeapon(IWeapon weapon)
        {
            weapons.Remove(weapon);
        }

        public void RemoveShield(IShield shield)
        {
            shields.Remove(shield);
        }

        public void RemoveOrnament(IOrnament ornament)
        {
            ornaments.Remove(ornament);
        }

        /// <summary>
        /// Builds a new list on each call, in the order armors, weapons, shields, ornaments; with 2
        /// armors and 1 ornament, the result holds 3 items with the ornament last.
        /// </summary>
        public IReadOnlyCollection<IItem> GetFullCatalog()
        {
            List<IItem> fuillCatalog = new List<IItem>();

            fuillCatalog.AddRange(armors);
            fuillCatalog.AddRange(weapons);
            fuillCatalog.AddRange(shields);
            fuillCatalog.AddRange(ornaments);

            return fuillCatalog;
        }

        /// <summary>
        /// New lists are assigned rather than cleared, so collections handed out earlier through
        /// the properties keep their old contents.
        /// </summary>
        public void Reset()
        {
            armors = new List<IArmor>();
            weapons = new List<IWeapon>();
            shields = new List<IShield>();
            ornaments = new List<IOrnament>();
        }
    }
}
