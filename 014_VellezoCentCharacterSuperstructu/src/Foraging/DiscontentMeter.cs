/*
 * Tracks one discontent value that starts at zero. Each turn it moves by the sum of the selected
 * distance's and risk's variations and is then clamped to the configured range. Listeners learn
 * the actual change and whether the maximum was reached.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class DiscontentMeter
    {
        private IDiscontentConfiguration settings;
        private int discontent;

        public event EventHandler<(bool isMaxedOut, int discontentChange)> DiscontentChanged;

        public DiscontentMeter(IDiscontentConfiguration settings)
        {
            this.settings = settings;
            discontent = 0;
        }

        public int Discontent => discontent;

        public bool IsMaxedOut => discontent == settings.DiscontentMax;

        public void ChangeDiscontent(TurnSelection currentTurnSelection)
        {
            int delta = currentTurnSelection.Distance.DiscontentVariation;
            delta += currentTurnSelection.Risk.DiscontentVariation;

            int initDiscontent = discontent;
            discontent += delta;
            discontent = Mathf.Clamp(discontent, settings.DiscontentMin, settings.DiscontentMax);

            // The event fires only on a real change after clamping. At 8 with a maximum of 10, +5
            // gives 10 and reports a change of +2 with maxed out. Already at 10, +5 reports
            // nothing.
            if (discontent != initDiscontent)
            {
                DiscontentChanged?.Invoke(this, (
                    isMaxedOut: discontent == settings.DiscontentMax,
                    discontentChange: discontent - initDiscontent));
            }
        }
    }
}
