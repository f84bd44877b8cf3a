/*
 * Configurable table of health-percentage thresholds, each costing impetus when health falls below
 * it, plus the Bravery coefficient bounds used by HealthMoraleMonitor. GetMoraleLosses compares
 * the highest threshold at or below the health fraction before and after a loss. It returns every
 * layer that was dropped past, highest first.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class MoraleLossByHealth : ScriptableObject, IMoraleLossByHealth
    {
        [SerializeField]
        List<MoraleLossLayer> moraleLossLayers;

        [Space(10)]
        [SerializeField, Tooltip("Bravery coefficient that reduces Morale Loss the most")]
        float braveryCoefficientBest;

        [SerializeField, Tooltip("Bravery coefficient that increases Morale Loss the most")]
        float braveryCoefficientWorst;

        public float BraveryCoefficientBest => braveryCoefficientBest;
        public float BraveryCoefficientWorst => braveryCoefficientWorst;

        public IEnumerable<MoraleLossLayer> GetMoraleLosses(IHealth health, int healthLoss)
        {
            // Rebuilds the pre-loss fraction by adding the loss back to the current health, so it
            // must be called after the loss has been applied. For example, with max 100, health 40
            // and a loss of 40, the pre-loss fraction is 0.8.
            float beforeLossHealthPercentage = (float)(health.CurrentHealth + healthLoss) / health.MaxHealth;
            float previousLayerPerc = GetLayerPercentage(beforeLossHealthPercentage);

            if (Mathf.Approximately(previousLayerPerc, 0)) // Neither current health is on a loss layer
            {
                return Enumerable.Empty<MoraleLossLayer>();
            }

            // Continuing the example with layers at 0.75, 0.5 and 0.25: before the loss the layer
            // is 0.75, and after it, at 0.4, the layer is 0.25.
            float afterLossHealthPercentage = (float)health.CurrentHealth / health.MaxHealth;
            float currentLayerPerc = GetLayerPercentage(afterLossHealthPercentage);

            if (Mathf.Approximately(currentLayerPerc, previousLayerPerc)) // Modifiers shouldn't change
            {
                return Enumerable.Empty<MoraleLossLayer>();
            }

            // Selects thresholds in the half-open range from currentLayerPerc (excluded) up to
            // previousLayerPerc (included). In the example this yields 0.75 then 0.5; 0.25 is
            // excluded because health is still at or above it.
            return moraleLossLayers.Where(mll => (Mathf.Approximately(mll.HealthPercentage, previousLayerPerc)
                                                    || mll.HealthPercentage < previousLayerPerc) 
                                                 && mll.HealthPercentage > currentLayerPerc)
                                   .OrderByDescending(mll => mll.HealthPercentage);
        }

        /// <summary>
        /// Returns the highest threshold at or below the given fraction, treating near-equal values
        /// as equal, or 0 when none qualifies. A 0 result therefore means no layer applies.
        /// </summary>
        float GetLayerPercentage(float healthPercentageToCompare)
        {
            var filteredLayers = moraleLossLayers.Where(mll => Mathf.Approximately(mll.HealthPercentage, healthPercentageToCompare) || mll.HealthPercentage < healthPercentageToCompare);
            float percentage = 0;
            if (filteredLayers.Any())
            {
                percentage = filteredLayers.Max(mll => mll.HealthPercentage);
            }
            return percentage;
        }

        void OnValidate()
        {
        }
    }
}
