namespace Vellezo.Cent.Camp.Buffers {
    /// <summary>
    /// Trait buffer for entities without traits. Every assignment is discarded.
    /// </summary>
    public class TraitsChangeBufferNull : ITraitsChangeBuffer {

        public void AssignHumanitas( int xp ) {
            // no reaction needed
        }

        public void AssignIntegrity( int xp ) {
            // no reaction needed
        }

        public void AssignReligion( int xp ) {
            // no reaction needed
        }

        public void AssignValor( int xp ) {
            // no reaction needed
        }

        public void Flush() {
            // no reaction needed
        }
    }
}
