/*
 * Base for shop table entries. It holds the shopper rank range that ShopCatalogFactory filters on,
 * plus a validity check that subclasses extend.
 */
using Vellezo.Cent.Common.General;
using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Shop
{

    [Serializable]
    public abstract class ShoppableItem
    {

        [SerializeField]
        private MinMaxInt rankStatusRange;

        public MinMaxInt RankStatusRange
        {
            get { return this.rankStatusRange; }
        }

        public virtual bool IsValid()
        {
            return rankStatusRange.IsValid();
        }

    }

}
