/*
 * Unity asset holding two on/off options, for buying and selling confirmation, set in the
 * inspector and read through the IPrefTradingOptionsWrapper interface.
 */
using Vellezo.Cent.Common.Options;

using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Options
{
    public class PrefTradingOptionsWrapper : ScriptableObject, IPrefTradingOptionsWrapper
    {

        [SerializeField]
        private OptionOnOff stopConfirmBuy;
        [SerializeField]
        private OptionOnOff stopConfirmSell;

        public IOptionOnOff StopConfirmBuy
        {
            get { return this.stopConfirmBuy; }
        }

        public IOptionOnOff StopConfirmSell
        {
            get { return this.stopConfirmSell; }
        }

        private void OnValidate() { }

    }
}
