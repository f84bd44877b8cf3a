/*
 * A source of long ids that can hand one out, preview the next, reset, or set the next id.
 */
namespace Vellezo.Cent.Common.Ids
{
    public interface IIdSequence
    {
        long NewId();
        long PeekNext();
        void Reset();
        void SetNextId(long nextId);
    }
}
