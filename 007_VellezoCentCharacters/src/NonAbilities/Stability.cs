/*
 * Computes a morale stability target and how fast morale moves toward it each turn. The target is
 * the configured normal stability plus named modifiers accumulated per id. GetCurrentSituation
 * resolves each id against the configuration and splits comfort modifiers into a denied group
 * whenever any comfort-denier modifier is present. Only the effective group adds to Value.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class Stability
    {
        IStabilityConfiguration settings;
        /// <summary>
        /// Maps each modifier id to its accumulated amount. An entry is dropped when its total
        /// returns to zero, so the dictionary never stores 0.
        /// </summary>
        Dictionary<string, int> modifiers;

        public Stability(IStabilityConfiguration settings)
        {
            this.settings = settings;
            modifiers = new Dictionary<string, int>();
        }

        /// <summary>
        /// Rebuilds the situation on each read, so it always reflects the current modifiers.
        /// </summary>
        public int Value => settings.NormalStability + GetCurrentSituation().TotalEffectiveModifier;

        /// <summary>
        /// Adds a delta to an id's running total; a zero delta is ignored.
        /// </summary>
        public void Modify(string id, int modifier)
        {
            if (modifier == 0)
            {
                return;
            }

            if (!modifiers.ContainsKey(id))
            {
                modifiers.Add(id, modifier);
            } else
            {
                modifiers[id] = modifiers[id] + modifier;
                // For example, Modify("x", 3) followed by Modify("x", -3) leaves no entry for "x".
                if (modifiers[id] == 0)
                {
                    modifiers.Remove(id);
                }
            }
        }

        /// <summary>
        /// Removes the whole accumulated amount, whatever its size.
        /// </summary>
        public void RemoveModifier(string id)
        {
            if (modifiers.ContainsKey(id))
            {
                modifiers.Remove(id);
            }
        }

        /// <summary>
        /// Per-turn morale change that moves current morale toward Value, faster the further away
        /// it is.
        /// </summary>
        public int EffectOnMorale(Morale morale)
        {
            var moraleDifference = Value - morale.CurrentMorale;
            var absMoraleDifference = Mathf.Abs(moraleDifference);
            // The triple threshold is tested first and both comparisons are strict. For example,
            // with distances 10 and 20, a gap of 25 uses ×3, a gap of 15 uses ×2, and a gap of
            // exactly 10 uses ×1.
            int rateMultiplier = absMoraleDifference > settings.TripleRateDistance ? 3 : absMoraleDifference > settings.DoubleRateDistance ? 2 : 1;

            if (moraleDifference > 0)
            {
                return settings.TurnIncrement * rateMultiplier;
            }
            else if (moraleDifference < 0)
            {
                // Taking the absolute value makes the result negative whether the configured
                // decrement is stored as positive or negative.
                return -Mathf.Abs(settings.TurnDecrement) * rateMultiplier;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Each stored id is resolved through settings.Modifiers.GetById. The value placed in the
        /// situation is the accumulated amount from Modify.
        /// </summary>
        public StabilityModifierSituation GetCurrentSituation()
        {
            var situation = new StabilityModifierSituation();
            var isComfortDenied = false;
            // First pass: one comfort denier among the active modifiers is enough to deny all
            // comforts.
            foreach (var modifier in modifiers)
            {
                StabilityModifierType modifierData = settings.Modifiers.GetById(modifier.Key);
                if (modifierData.IsComfortDenier)
                {
                    isComfortDenied = true;
                    break;
                }
            }

            // Second pass: the split has to wait for the first pass, because a denier can appear
            // after a comfort in the dictionary's order.
            foreach (var modifier in modifiers)
            {
                StabilityModifierType modifierData = settings.Modifiers.GetById(modifier.Key);
                if (isComfortDenied && modifierData.IsComfort)
                {
                    situation.AddToDenied(new StabilityModifierValue(modifierData, modifier.Value));
                }
                else
                {
                    situation.AddToEffective(new StabilityModifierValue(modifierData, modifier.Value));
                }
            }

            return situation;
        }
    }
}
