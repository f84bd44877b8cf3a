/*
 * Common contract for buffers that gather changes and apply them together on Flush.
 */
namespace Vellezo.Cent.Camp.Buffers {
    public interface IChangeBuffer {
        void Flush();
    }
}
