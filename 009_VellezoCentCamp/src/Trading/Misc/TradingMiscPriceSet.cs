/*
 * Inspector-edited asset that holds the base prices for the Misc trades, read through
 * ITradingMiscPriceSet. TradingMiscModel passes each value through its price adjustment before
 * showing or charging it. It also adds the raw art value to the art collection value.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Misc
{
    public class TradingMiscPriceSet : ScriptableObject, ITradingMiscPriceSet
    {
        /// <summary>
        /// These are unadjusted base amounts; the adjusted figure is computed only when the model
        /// reads them.
        /// </summary>
        [SerializeField]
        private int slave;
        [SerializeField]
        private int slaveReselling;
        [SerializeField]
        private int luxury;
        [SerializeField]
        private int art;

        [Tooltip("The price of one instance of fun for the player")]
        [SerializeField]
        private int funPlayer;
        /// <summary>
        /// The two troop prices are the ends of a linear scale over the troop-count thresholds
        /// below. A troop count halfway between the thresholds gives a price halfway between min
        /// and max, before adjustment.
        /// </summary>
        [Tooltip("The minimum possible value Price of fun used for the whole troop")]
        [SerializeField]
        private int funTroopPriceMin;
        [Tooltip("The maximum possible value Price of fun used for the whole troop")]
        [SerializeField]
        private int funTroopPriceMax;
        [Tooltip("When the troops are equal to or lower than this number, the min price for troop fun is applied")]
        [SerializeField]
        private int troopsForPriceMin;
        [Tooltip("When the troops are equal to or higher than this number, the max price for troop fun is applied")]
        [SerializeField]
        private int troopsForPriceMax;

        public int Slave => slave;
        public int SlaveReselling => slaveReselling;
        public int Luxury => luxury;
        public int Art => art;
        public int FunPlayer => funPlayer;
        public int FunTroopPriceMin => funTroopPriceMin;
        public int FunTroopPriceMax => funTroopPriceMax;
        public int TroopsForPriceMin => troopsForPriceMin;
        public int TroopsForPriceMax => troopsForPriceMax;


        private void OnValidate()
        {
        }
    }
}
