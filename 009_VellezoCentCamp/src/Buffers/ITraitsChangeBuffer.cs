/*
 * Buffer contract for humanitas, integrity, religion and valor xp; the legionary implementation
 * ignores every trait except valor.
 */
namespace Vellezo.Cent.Camp.Buffers {
    public interface ITraitsChangeBuffer : IChangeBuffer {
        void AssignHumanitas( int xp );

        void AssignIntegrity( int xp );

        void AssignReligion( int xp );

        void AssignValor( int xp );
    }
}
