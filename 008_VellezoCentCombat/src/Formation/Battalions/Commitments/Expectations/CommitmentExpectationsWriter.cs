/*
 * Applies satisfaction deltas to a single CommitmentExpectations instance.
 */
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations
{

    public class CommitmentExpectationsWriter : ICommitmentExpectationsWriter
    {
        private CommitmentExpectations expectations;


        public CommitmentExpectationsWriter(CommitmentExpectations expectations)
        {
            this.expectations = expectations;
        }

        public void ApplyChange(int satisfactionChange)
        {
            // The += goes through the Satisfaction setter, so clamping, the lock once met, and the
            // change event all apply.
            expectations.Satisfaction += satisfactionChange;
        }

    }
}
