/*
 * Answers in one call whether something is in the first line.
 */
namespace Vellezo.Cent.Combat.Formation
{
    public interface IFirstLineArbiter
    {
        bool IsFirstLine();
    }
}
