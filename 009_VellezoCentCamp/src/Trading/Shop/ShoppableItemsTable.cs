/*
 * Inspector-edited asset listing every entry a shop may stock, split into four arrays by item
 * category. The properties return the arrays themselves as read-only collections.
 * ShopCatalogFactory reads all four to build a catalog for a rank.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Shop
{

    public class ShoppableItemsTable : ScriptableObject
    {

        [SerializeField]
        private ShoppableArmor[] armors;
        [SerializeField]
        private ShoppableWeapon[] weapons;
        [SerializeField]
        private ShoppableShield[] shields;
        [SerializeField]
        private ShoppableOrnament[] ornaments;

        public IReadOnlyCollection<ShoppableArmor> Armors
        {
            get { return this.armors; }
        }

        public IReadOnlyCollection<ShoppableWeapon> Weapons
        {
            get { return this.weapons; }
        }

        public IReadOnlyCollection<ShoppableShield> Shields
        {
            get { return this.shields; }
        }

        public IReadOnlyCollection<ShoppableOrnament> Ornaments
        {
            get { return this.ornaments; }
        }

        private void OnValidate() { }

    }

}
