/*
 * Event data for one morale layer crossed through health loss, as raised by HealthMoraleMonitor.
 */
using System;
namespace Vellezo.Cent.Characters.NonAbilities
{
    public class MoraleLossByHealtEventArgs : EventArgs
    {
        /// <summary>
        /// loss is the amount after Bravery scaling, baseLoss the layer's configured loss, and
        /// belowHealthPercentage the layer's threshold.
        /// </summary>
        public MoraleLossByHealtEventArgs(int loss, int baseLoss, float belowHealthPercentage)
        {
            Loss = loss;
            BaseLoss = baseLoss;
            BelowHealthPercentage = belowHealthPercentage;
        }

        public int Loss { get; private set; }
        public int BaseLoss { get; private set; }
        public float BelowHealthPercentage { get; private set; }
    }
}
