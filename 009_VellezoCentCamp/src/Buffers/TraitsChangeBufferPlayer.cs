/*
 * Player trait buffer that sums valor, humanitas, integrity and religion xp in a
 * TraitsChangeRegister. On Flush it hands each sum to the matching trait in the player's TraitSet,
 * then clears the register.
 */
using Vellezo.Cent.Camp.Registers;
using Vellezo.Cent.Characters.Traits;

namespace Vellezo.Cent.Camp.Buffers {
    public class TraitsChangeBufferPlayer : ITraitsChangeBuffer {

        private TraitsChangeRegister xpRegister;
        private TraitSet traits;

        public TraitsChangeBufferPlayer( TraitsChangeRegister xpRegister, TraitSet traits ) {
            this.xpRegister = xpRegister;
            this.traits = traits;
        }

        public void AssignValor( int xp ) {
            xpRegister.Valor += xp;
        }

        public void AssignHumanitas( int xp ) {
            xpRegister.Humanitas += xp;
        }

        public void AssignIntegrity( int xp ) {
            xpRegister.Integrity += xp;
        }

        public void AssignReligion( int xp ) {
            xpRegister.Religion += xp;
        }

        public void Flush() {
            // No tolerance is applied to trait xp, so negative totals reach ModifyXp as they were
            // summed.
            traits.Valor.ModifyXp( xpRegister.Valor );
            traits.Humanitas.ModifyXp( xpRegister.Humanitas );
            traits.Integrity.ModifyXp( xpRegister.Integrity );
            traits.Religion.ModifyXp( xpRegister.Religion );
            xpRegister.ResetAll();
        }
    }
}
