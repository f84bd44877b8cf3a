/*
 * Forwards each id operation to the repository sequence named by the subclass's Key. Accessors
 * that share a key therefore share one counter.
 */
namespace Vellezo.Cent.Common.Ids
{
    public abstract class IdSequenceAccessor : IIdSequence
    {
        public long NewId()
        {
            // The lookup runs on every call and throws ArgumentOutOfRangeException when
            // InitSequences did not register the key.
            return IdSequenceRepository.Sequence(this.Key)
                                       .NewId();
        }

        public long PeekNext()
        {
            return IdSequenceRepository.Sequence(this.Key)
                                       .PeekNext();
        }


        public void Reset()
        {
            IdSequenceRepository.Sequence(this.Key)
                                .Reset();
        }


        public void SetNextId(long nextId)
        {
            IdSequenceRepository.Sequence(this.Key)
                                .SetNextId(nextId);
        }


        protected abstract string Key { get; }
    }
}
