/*
 * Shop table entry pairing shield data with a rank range. It is valid only when the range is valid
 * and shield data is assigned.
 */
using Vellezo.Cent.Items.Shields;
using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Shop
{

    [Serializable]
    public class ShoppableShield : ShoppableItem
    {

        [SerializeField]
        private ShieldData shieldData;

        public IShieldData ShieldData
        {
            get { return this.shieldData; }
        }

        public override bool IsValid()
        {
            return base.IsValid()
                   && shieldData != null;
        }

    }

}
