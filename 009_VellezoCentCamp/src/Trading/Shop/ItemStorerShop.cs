/*
 * Adapts the shop catalog to the IItemStorer interface, so stored and removed items land in the
 * catalog's per-category lists. Each method forwards a single call, with no checks of its own.
 */
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Equipment;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Camp.Trading.Shop
{
    public class ItemStorerShop : IItemStorer
    {
        private ShopCatalog catalog;

        public ItemStorerShop(ShopCatalog catalog)
        {
            this.catalog = catalog;
        }

        /// <summary>
        /// Duplicates are not rejected; storing the same weapon twice gives the catalog two
        /// entries.
        /// </summary>
        public void StoreWeapon(IWeapon weapon)
        {
            catalog.AddWeapon(weapon);
        }

        public void StoreShield(IShield shield)
        {
            catalog.AddShield(shield);
        }

        public void StoreArmor(IArmor armor)
        {
            catalog.AddArmor(armor);
        }

        public void StoreOrnament(IOrnament ornament)
        {
            catalog.AddOrnament(ornament);
        }

        /// <summary>
        /// Removal goes through List.Remove, so only the first equal entry is taken out, and an
        /// item that is not present is ignored without error.
        /// </summary>
        public void RemoveWeapon(IWeapon weapon)
        {
            catalog.RemoveWeapon(weapon);
        }

        public void RemoveShield(IShield shield)
        {
            catalog.RemoveShield(shield);
        }

        public void RemoveArmor(IArmor armor)
        {
            catalog.RemoveArmor(armor);
        }

        public void RemoveOrnament(IOrnament ornament)
        {
            catalog.RemoveOrnament(ornament);
        }
    }
}
