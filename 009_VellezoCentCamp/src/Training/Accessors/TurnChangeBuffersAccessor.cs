/*
 * Holds the current turn-change buffer set so a new training run can swap it while consumers keep
 * this accessor; GetBuffers returns null until SetNewBuffer runs.
 */
using Vellezo.Cent.Camp.Buffers;

namespace Vellezo.Cent.Camp.Training.Accessors
{
    public class TurnChangeBuffersAccessor
    {
        private TurnChangeBufferSet buffers;

        internal TurnChangeBuffersAccessor()
        {
        }

        public void SetNewBuffer(TurnChangeBufferSet buffers)
        {
            this.buffers = buffers;
        }

        public TurnChangeBufferSet GetBuffers()
        {
            return buffers;
        }
    }
}
