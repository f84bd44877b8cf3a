/*
 * Turns health losses into impetus losses. On each HealthLost raised by the watched IHealth, it
 * asks IMoraleLossByHealth which health-percentage layers were just crossed. It scales each
 * layer's loss by the character's Bravery, subtracts the result from Morale.Impetus, and raises
 * ImpetusLostByHealth once per layer.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Utils;
using System;
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class HealthMoraleMonitor
    {
        public event EventHandler<MoraleLossByHealtEventArgs> ImpetusLostByHealth;
        IHealth health;
        Morale morale;
        IAttributeSet attributes;
        IMoraleLossByHealth moraleLossByHealth;

        public HealthMoraleMonitor(IHealth health, Morale morale, IAttributeSet attributes, IMoraleLossByHealth moraleLossByHealth)
        {
            this.health = health;
            this.morale = morale;
            this.attributes = attributes;
            this.moraleLossByHealth = moraleLossByHealth;

            health.HealthLost += Health_HealthLost;
        }

        /// <summary>
        /// Runs after Health has already applied the loss, so CurrentHealth is the post-loss value
        /// that GetMoraleLosses expects.
        /// </summary>
        private void Health_HealthLost(object sender, int healthLoss)
        {
            // A loss that leaves the character at 0 or below costs no impetus.
            if (health.CurrentHealth > 0)
            {
                foreach (var layer in moraleLossByHealth.GetMoraleLosses(health, healthLoss))
                {
                    // Each layer is scaled independently. Morale clamps impetus within its bounds,
                    // so the event's Loss can exceed the amount actually removed.
                    var loss = ApplyBravery(layer.ImpetusLoss);
                    morale.Impetus -= loss;
                    ImpetusLostByHealth?.Invoke(this, new MoraleLossByHealtEventArgs(loss, layer.ImpetusLoss, layer.HealthPercentage));
                }
            }
        }

        /// <summary>
        /// Maps Bravery to a multiplier: BraveryCoefficientBest at 99, 1 at 50, and
        /// BraveryCoefficientWorst at 1. Mathf.Lerp clamps t to 0..1, so values beyond either end
        /// saturate.
        /// </summary>
        private int ApplyBravery(int moraleLoss)
        {
            int bravery = attributes.Bravery;
            float coefficient;

            // For example, with a best coefficient of 0.5, bravery 74 gives t = 25/49 ≈ 0.51 and a
            // coefficient of about 0.755, so a loss of 10 becomes about 7.55 before AccurateFloor.
            if (bravery >= 50)
            {
                float t = (99 - bravery) / 49f;
                coefficient = Mathf.Lerp(moraleLossByHealth.BraveryCoefficientBest, 1f, t);
            } else
            {
                // Bravery 49 gives t = 1/49, only just above 1 toward the worst coefficient.
                // Bravery 1 gives t = 1, which is the full worst coefficient.
                float t = (50 - bravery) / 49f;
                coefficient = Mathf.Lerp(1f, moraleLossByHealth.BraveryCoefficientWorst, t);
            }

            // The scaled loss is converted to int by MathHelper.AccurateFloor.
            return MathHelper.AccurateFloor(moraleLoss * coefficient);
        }
    }
}
