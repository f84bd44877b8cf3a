/*
 * Common record of an attack's outcome: who attacked whom, the roll that decided it and the
 * fatigue it cost, plus two mutable expectation scores. The subclasses in this document add the
 * stance figures of their outcome, and the result depictors read Attacker and Target from it.
 */
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class AttackBasicResult
    {
        protected readonly IFighter attacker;
        protected readonly IFighter target;
        protected readonly RollResult rollData;
        protected readonly int fatigueCost;

        /// <summary>
        /// Unlike the readonly fields, these two can change after construction through their
        /// setters. Both start at 0, so a reader sees 0 until something sets them.
        /// </summary>
        protected int expectationsSatisfaction;
        protected int expectationsSatisfactionTarget;

        public AttackBasicResult(IFighter attacker, IFighter target, RollResult rollData, int fatigueCost)
        {
            this.attacker = attacker;
            this.target = target;
            this.rollData = rollData;
            this.fatigueCost = fatigueCost;

            this.expectationsSatisfaction = 0;
            this.expectationsSatisfactionTarget = 0;
        }

        public IFighter Attacker
        {
            get { return attacker; }
        }

        public IFighter Target
        {
            get { return target; }
        }

        public RollResult RollData
        {
            get { return rollData; }
        }

        public int FatigueCost
        {
            get { return fatigueCost; }
        }

        public int ExpectationsSatisfaction
        {
            get { return expectationsSatisfaction; }
            set { expectationsSatisfaction = value; }
        }

        public int ExpectationsSatisfactionTarget
        {
            get { return expectationsSatisfactionTarget; }
            set { expectationsSatisfactionTarget = value; }
        }
    }
}
