/*
 * Turns a raw loot into a Loot for its looter. Every spoils inventory adds its cash. Worn, held
 * and stashed items in the helmet, torso, leggings, weapon, shield and ornament slots are checked
 * against the looter's inventory: allowed items are kept, others become scrap money. For example,
 * spoils with 10 cash, a disallowed armor scrapping for 4 and an allowed shield give 14 money and
 * the shield.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Combat.Looting
{
    public class LootPlunderer
    {
        private Scrapper scrapper;

        public LootPlunderer(Scrapper scrapper)
        {
            this.scrapper = scrapper;
        }

        /// <summary>
        /// The local functions all write to the shared moneyObtained and usableItems, which are
        /// gathered across every spoils inventory of this looter.
        /// </summary>
        public Loot Plunder(RawLoot rawLoot)
        {
            Character looter = rawLoot.Looter;
            int moneyObtained = 0;
            List<IItem> usableItems = new List<IItem>();

            // A worn armor is checked only when present; the slot's stash is always walked.
            void ProcessArmorSlot(ArmorSlot slot)
            {
                if (slot.WornItem != null)
                {
                    ProcessArmor(slot.WornItem);
                }
                foreach (IArmor a in slot.Stash.GetItems())
                {
                    ProcessArmor(a);
                }
            }

            void ProcessArmor(IArmor armor)
            {
                if (rawLoot.Looter.Inventory.IsAllowed(armor))
                {
                    usableItems.Add(armor);
                }
                else {
                    moneyObtained += scrapper.GetScrapMoney(armor);
                }
            }

            void ProcessWeaponSlot(WeaponSlot slot)
            {
                // The held weapon is passed on without a null check; non-real weapons are filtered
                // inside ProcessWeapon.
                ProcessWeapon(slot.HeldWeapon);
                foreach (IWeapon w in slot.Stash.GetItems())
                {
                    ProcessWeapon(w);
                }
            }

            void ProcessWeapon(IWeapon weapon)
            {
                // A weapon that is not real is neither kept nor scrapped, so it adds nothing to
                // the loot.
                if (weapon.IsReal)
                {
                    if (rawLoot.Looter.Inventory.IsAllowed(weapon))
                    {
                        usableItems.Add(weapon);
                    }
                    else {
                        moneyObtained += scrapper.GetScrapMoney(weapon);
                    }
                }
            }

            void ProcessShieldSlot(ShieldSlot slot)
            {
                if (slot.HeldShield != null)
                {
                    ProcessShield(slot.HeldShield);
                }
                foreach (IShield s in slot.Stash.GetItems())
                {
                    ProcessShield(s);
                }
            }

            void ProcessShield(IShield shield)
            {
                if (rawLoot.Looter.Inventory.IsAllowed(shield))
                {
                    usableItems.Add(shield);
                }
                else {
                    moneyObtained += scrapper.GetScrapMoney(shield);
                }
            }

            void ProcessOrnamentsSlot(OrnamentsSlot ornamentsSlot)
            {
                // Every worn ornament is processed, then every stashed one.
                foreach (IOrnament o in ornamentsSlot.WornOrnaments)
                {
                    ProcessOrnament(o);
                }
                foreach (IOrnament o in ornamentsSlot.Stash.GetItems())
                {
                    ProcessOrnament(o);
                }
            }

            void ProcessOrnament(IOrnament ornament)
            {
                if (rawLoot.Looter.Inventory.IsAllowed(ornament))
                {
                    usableItems.Add(ornament);
                }
                else {
                    moneyObtained += scrapper.GetScrapMoney(ornament);
                }
            }

            // Order matters only for the item list: cash comes first, then slots from helmet to
            // ornaments, for each inventory in turn.
            foreach (CharInventory spoils in rawLoot.SpoilsSet)
            {
                moneyObtained += spoils.Money.Cash;

                ProcessArmorSlot(spoils.Helmet);
                ProcessArmorSlot(spoils.TorsoArmor);
                ProcessArmorSlot(spoils.Leggings);
                ProcessWeaponSlot(spoils.Weapon);
                ProcessShieldSlot(spoils.Shield);
                ProcessOrnamentsSlot(spoils.Ornaments);
            }

            return new Loot(looter, moneyObtained, usableItems);
        }
    }
}
