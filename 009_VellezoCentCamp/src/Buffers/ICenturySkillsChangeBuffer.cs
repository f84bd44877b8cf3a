/*
 * Buffer contract for century-only skills, which gathers artillery and engineering xp until Flush
 * and takes a drop tolerance.
 */
namespace Vellezo.Cent.Camp.Buffers {
    public interface ICenturySkillsChangeBuffer : IChangeBuffer {
        void AssignArtillery( int xp );

        void AssignEngineering( int xp );

        void SetChangeTolerance( IChangeTolerance changeTolerance );
    }
}
