/*
 * Provides the two weights a potentially sure choice uses, one for each outcome.
 */
namespace Vellezo.Cent.Combat.AI.Conducts
{
    public interface IPotentiallySureConduct
    {
        int SureWeight { get; }
        int NotSureWeight { get; }
    }
}
