/*
 * Applies an integer satisfaction change through its single method; being an int, the change may
 * be negative.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations
{
    public interface ICommitmentExpectationsWriter
    {
        void ApplyChange(int satisfactionChange);
    }
}
