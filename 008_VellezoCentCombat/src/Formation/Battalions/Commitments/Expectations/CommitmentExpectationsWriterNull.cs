/*
 * ICommitmentExpectationsWriter that discards every satisfaction change.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations
{

    public class CommitmentExpectationsWriterNull : ICommitmentExpectationsWriter
    {

        public void ApplyChange(int satisfactionChange)
        {
        }

    }
}
