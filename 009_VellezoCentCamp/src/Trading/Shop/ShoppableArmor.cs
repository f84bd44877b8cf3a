/*
 * Shop table entry pairing armor data with a rank range. It is valid only when the range is valid
 * and armor data is assigned.
 */
using Vellezo.Cent.Items.Armors;
using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Shop
{

    [Serializable]
    public class ShoppableArmor : ShoppableItem
    {

        [SerializeField]
        private ArmorData armorData;

        public IArmorData ArmorData
        {
            get { return this.armorData; }
        }

        public override bool IsValid()
        {
            return base.IsValid()
                   && armorData != null;
        }

    }

}
