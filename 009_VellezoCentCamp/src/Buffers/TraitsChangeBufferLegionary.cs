/*
 * Trait buffer for a legionary that tracks only valor. Valor xp is summed in one pending counter
 * and applied on Flush, while humanitas, integrity and religion xp are dropped.
 */
using Vellezo.Cent.Characters.Traits;

namespace Vellezo.Cent.Camp.Buffers {
    public class TraitsChangeBufferLegionary : ITraitsChangeBuffer {

        private int pendingValor;
        private ILevelableTrait legionaryValor;

        public TraitsChangeBufferLegionary( ILevelableTrait legionaryValor ) {
            this.legionaryValor = legionaryValor;
            pendingValor = 0;
        }

        public void AssignValor( int xp ) {
            pendingValor += xp;
        }

        public void AssignHumanitas( int xp ) {
            // no reaction needed
        }

        public void AssignIntegrity( int xp ) {
            // no reaction needed
        }

        public void AssignReligion( int xp ) {
            // no reaction needed
        }

        public void Flush() {
            legionaryValor.ModifyXp( pendingValor );
            // Zeroing after the sum is applied keeps the next turn's valor from including this
            // turn's.
            pendingValor = 0;
        }
    }
}
