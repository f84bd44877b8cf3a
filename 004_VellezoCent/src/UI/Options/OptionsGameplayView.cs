/*
 * Gameplay options tab that pairs one snapping speed slider and five flag controls with outgoing
 * events and Display methods. The Display methods push stored settings into the controls through
 * SetWithoutNotify, so filling the tab raises no change events. User edits travel the other way:
 * from a control's own event, through a private handler, to this view's event with the view as
 * sender. Flag handlers ignore the control's event args and read IsOn when the event arrives.
 */
using System;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Options;
using UnityEngine;

namespace Vellezo.Cent.UI.Options
{
    public class OptionsGameplayView : MonoBehaviour, IOptionsGameplayView
    {
        [SerializeField]
        private SnappingSlider sldSpeed;
        [SerializeField]
        private FlagControl fcCombatHideAnimatedRolls;
        [SerializeField]
        private FlagControl fcHideCheckRequirement;
        [SerializeField]
        private FlagControl fcOperationShowHints;
        [SerializeField]
        private FlagControl fcTradingStopConfirmBuy;
        [SerializeField]
        private FlagControl fcTradingStopConfirmSell;

        public event EventHandler<float> SpeedChanged;
        public event EventHandler<bool> CombatHideAnimatedRollsChanged;
        public event EventHandler<bool> HideCheckRequirementChanged;
        public event EventHandler<bool> OperationShowHintsChanged;
        public event EventHandler<bool> TradingStopConfirmBuyChanged;
        public event EventHandler<bool> TradingStopConfirmSellChanged;

        /// <summary>
        /// Named for combat speed but drives the general speed slider, whose user changes come back
        /// through SpeedChanged.
        /// </summary>
        public void DisplayCombatSpeed(float speed)
        {
            sldSpeed.SetWithoutNotify(speed);
        }

        public void DisplayCombatHideAnimatedRolls(bool enabled)
        {
            fcCombatHideAnimatedRolls.SetWithoutNotify(enabled);
        }

        public void DisplayHideCheckRequirement(bool enabled)
        {
            fcHideCheckRequirement.SetWithoutNotify(enabled);
        }

        public void DisplayOperationShowHints(bool enabled)
        {
            fcOperationShowHints.SetWithoutNotify(enabled);
        }

        public void DisplayTradingStopConfirmBuy(bool enabled)
        {
            fcTradingStopConfirmBuy.SetWithoutNotify(enabled);
        }

        public void DisplayTradingStopConfirmSell(bool enabled)
        {
            fcTradingStopConfirmSell.SetWithoutNotify(enabled);
        }

        private void Awake()
        {
            // The slider passes its value in the event, so it is forwarded as received; the flag
            // controls pass no value.
            sldSpeed.ValueChanged += SldSpeed_ValueChanged;

            fcCombatHideAnimatedRolls.Changed += FcCombatHideAnimatedRolls_Changed;
            fcHideCheckRequirement.Changed += FcHideCheckRequirement_Changed;
            fcOperationShowHints.Changed += FcOperationShowHints_Changed;
            fcTradingStopConfirmBuy.Changed += FcTradingStopConfirmBuy_Changed;
            fcTradingStopConfirmSell.Changed += FcTradingStopConfirmSell_Changed;
        }

        private void SldSpeed_ValueChanged(object sender, float speed)
        {
            SpeedChanged?.Invoke(this, speed);
        }

        /// <summary>
        /// The state is read from the field rather than the sender, so the value reported is the
        /// control's IsOn at the moment the handler runs.
        /// </summary>
        private void FcCombatHideAnimatedRolls_Changed(object sender, EventArgs e)
        {
            CombatHideAnimatedRollsChanged?.Invoke(this, fcCombatHideAnimatedRolls.IsOn);
        }

        private void FcHideCheckRequirement_Changed(object sender, EventArgs e)
        {
            HideCheckRequirementChanged?.Invoke(this, fcHideCheckRequirement.IsOn);
        }

        private void FcOperationShowHints_Changed(object sender, EventArgs e)
        {
            OperationShowHintsChanged?.Invoke(this, fcOperationShowHints.IsOn);
        }

        private void FcTradingStopConfirmBuy_Changed(object sender, EventArgs e)
        {
            // The buy and sell stop-confirm flags are independent, so each is reported on its own
            // event.
            TradingStopConfirmBuyChanged?.Invoke(this, fcTradingStopConfirmBuy.IsOn);
        }

        private void FcTradingStopConfirmSell_Changed(object sender, EventArgs e)
        {
            TradingStopConfirmSellChanged?.Invoke(this, fcTradingStopConfirmSell.IsOn);
        }

        private void OnValidate()
        {
        }
    }
}
