/*
 * Shop table entry pairing ornament data with a rank range. It is valid only when the range is
 * valid and ornament data is assigned.
 */
using Vellezo.Cent.Items.Ornaments;
using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Shop
{

    [Serializable]
    public class ShoppableOrnament : ShoppableItem
    {

        [SerializeField]
        private OrnamentData ornamentData;

        public IOrnamentData OrnamentData
        {
            get { return this.ornamentData; }
        }

        public override bool IsValid()
        {
            return base.IsValid()
                   && ornamentData != null;
        }

    }

}
