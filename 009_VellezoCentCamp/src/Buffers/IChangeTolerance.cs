/*
 * Turns a summed xp change into the amount that is actually applied at flush time.
 */
namespace Vellezo.Cent.Camp.Buffers {
    public interface IChangeTolerance {
        int ApplyTolerance( int xpChange );
    }
}
