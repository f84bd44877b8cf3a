/*
 * Shop table entry pairing weapon data with a rank range. It is valid only when the range is valid
 * and weapon data is assigned.
 */
using Vellezo.Cent.Items.Weapons;
using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Shop
{

    [Serializable]
    public class ShoppableWeapon : ShoppableItem
    {

        [SerializeField]
        private WeaponData weaponData;

        public IWeaponData WeaponData
        {
            get { return this.weaponData; }
        }

        public override bool IsValid()
        {
            return base.IsValid()
                   && weaponData != null;
        }

    }

}
