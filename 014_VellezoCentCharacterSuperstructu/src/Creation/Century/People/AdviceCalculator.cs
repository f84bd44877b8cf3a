/*
 * Computes the effects of an optio's advice. Advice is available only when the optio's full
 * Awareness or Intellect is strictly higher than the player's. The bonus is the higher qualifying
 * stat times BonusMultiplier, floored. The opinion penalty grows as the player's Charisma falls
 * below 99.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AdviceCalculator
    {
        private IAdviceConfiguration settings;

        public AdviceCalculator(IAdviceConfiguration settings)
        {
            this.settings = settings;
        }

        public bool IsEligible(IAttributeSet playerFullAttributes, IAttributeSet optioFullAttributes)
        {
            // CalculateBonus has no null guard, so call this first when the optio may be missing.
            if (optioFullAttributes == null) return false;

            (bool awareness, bool intellect) = CheckAttributes(playerFullAttributes, optioFullAttributes);
            return awareness || intellect;
        }

        public int CalculateBonus(IAttributeSet playerFullAttributes, IAttributeSet optioFullAttributes)
        {
            (bool awareness, bool intellect) = CheckAttributes(playerFullAttributes, optioFullAttributes);
            if (!awareness && !intellect) return 0;

            int awarenessGain = 0;
            int intellectGain = 0;

            if (awareness)
            {
                awarenessGain = optioFullAttributes.Awareness;
            }

            if (intellect)
            {
                intellectGain = optioFullAttributes.Intellect;
            }

            // A non-qualifying stat counts as 0 even if it is larger. For example, Awareness 60
            // qualifies and Intellect 70 does not, so with a multiplier of 0.25 the bonus is 60 ×
            // 0.25 = 15.
            return MathHelper.AccurateFloor(Mathf.Max(awarenessGain, intellectGain) * settings.BonusMultiplier);
        }

        public int CalculatePenalty(IAttributeSet playerFullAttributes)
        {
            // Integer division: Charisma 39 with divisor 20 gives 60 / 20 = 3, and Charisma 99
            // gives 0.
            return (99 - playerFullAttributes.Charisma) / settings.OpinionPenaltyDivisor;
        }

        private (bool awareness, bool intellect) CheckAttributes(IAttributeSet playerFullAttributes, IAttributeSet optioFullAttributes)
        {
            // Strictly greater, so a tie with the player does not qualify.
            bool awareness = optioFullAttributes.Awareness > playerFullAttributes.Awareness;
            bool intellect = optioFullAttributes.Intellect > playerFullAttributes.Intellect;
            return (awareness, intellect);
        }
    }    
}
