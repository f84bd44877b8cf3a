/*
 * Maps whether an action is sure to succeed onto one of two conduct-defined weights, SureWeight or
 * NotSureWeight.
 */
using Vellezo.Cent.Combat.AI.Conducts;

namespace Vellezo.Cent.Combat.AI
{
    public class PotentiallySureWeigher
    {
        private readonly IPotentiallySureConduct conduct;

        public PotentiallySureWeigher(IPotentiallySureConduct conduct)
        {
            this.conduct = conduct;
        }

        public float CalculateWeight(bool isSureSuccess)
        {
            if (isSureSuccess) return conduct.SureWeight;
            return conduct.NotSureWeight;
        }
    }
}
