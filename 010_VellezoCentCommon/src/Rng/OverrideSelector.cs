/*
 * With probability overrideChance, picks a value by weight from the subclass's proportions. It
 * returns default(T) when the roll fails or when the weights sum to zero.
 */
using Vellezo.Cent.Common.Rng;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Common.Rng
{
    public abstract class OverrideSelector<T> : ScriptableObject
    {
        [SerializeField, Range(0f, 1f)]
        private float overrideChance;

        protected abstract List<ProportionValue<T>> PopulateProportion();

        public T OverrideAttempt()
        {
            if (RandomLocator.RandomGenerator.Roll(overrideChance))
            {
                // PopulateProportion is called afresh on each successful roll, so a subclass may
                // return different weights each time.
                ProportionValue<T> choose = ProportionValue.ChooseByRandom<T>(PopulateProportion());
                if (choose != null)
                {
                    return choose.Value;
                }
            }

            return default(T);
        }
    }
}
