/*
 * Extends the shared sub-view opener with a way to create the trading screen: each call
 * instantiates a fresh copy of the serialized prefab and returns it.
 */
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.UI
{
    public class SubViewOpenerTrading : SubViewOpener, ISubViewOpenerTrading
    {
        [SerializeField] private TradingView viewTradingPrefab;

        public ITradingView OpenTrading()
        {
            TradingView tradingInstance = Instantiate(viewTradingPrefab);

            return tradingInstance;
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
