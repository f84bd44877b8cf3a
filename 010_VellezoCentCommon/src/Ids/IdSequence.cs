/*
 * Thread-safe counter that hands out increasing long ids starting from zero. Every read and write
 * of nextId goes through a single lock.
 */
namespace Vellezo.Cent.Common.Ids
{
    public class IdSequence : IIdSequence
    {
        public IdSequence()
        {
            nextId = 0;
        }


        public long NewId()
        {
            lock (locker)
            {
                // Returns the current value, then advances. A fresh sequence yields 0, 1, 2, after
                // which PeekNext reports 3.
                long id = nextId;
                nextId++;

                return id;
            }
        }


        public long PeekNext()
        {
            lock (locker)
            {
                return nextId;
            }
        }


        public void Reset()
        {
            SetNextId(0);
        }


        public void SetNextId(long nextId)
        {
            lock (locker)
            {
                this.nextId = nextId;
            }
        }


        private long nextId;
        private readonly object locker = new object();
    }
}
