/*
 * Builds one SpecialOrderWeigher per special order and supplies a flat weight for giving no order.
 * Each maker combines an order's serialized settings and conduct with a relevant-factor object
 * matched to that order.
 */
using Vellezo.Cent.Combat.Formation.AI.Conducts;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI.Factories
{
    public class AISpecialOrderFactory : ScriptableObject, IAISpecialOrderFactory
    {
        /// <summary>
        /// Exposed through NoOrderWeight only; no weigher built here reads it.
        /// </summary>
        [SerializeField]
        private int noOrderWeight;

        [SerializeField]
        private SpecialOrderConductPair shieldPush;

        [SerializeField]
        private SpecialOrderConductPair fury;

        [SerializeField]
        private SpecialOrderConductPair extraMomentum;

        public int NoOrderWeight
        {
            get
            {
                return noOrderWeight;
            }
        }

        public SpecialOrderWeigher MakeShieldPushWeigher()
        {
            // Shield push is weighed on the strength-plus-constitution edge net of the skill edge.
            return new SpecialOrderWeigher(shieldPush.BasicSettings, shieldPush.Conduct, new RelevantFactorShieldPush());
        }

        public SpecialOrderWeigher MakeFuryWeigher()
        {
            // The null factor always returns 0, so the fury weight never depends on its conduct's
            // relevant-factor multiplier.
            return new SpecialOrderWeigher(fury.BasicSettings, fury.Conduct, new RelevantFactorNull());
        }

        public SpecialOrderWeigher MakeExtraMomentum()
        {
            // Extra momentum is weighed on the difference in averaged discipline, weapon and
            // defense skills.
            return new SpecialOrderWeigher(extraMomentum.BasicSettings, extraMomentum.Conduct, new RelevantFactorExtraMomentum());
        }

        private void OnValidate()
        {
        }
    }
}
