/*
 * Sums opinion xp toward Caesar and toward the troop over a turn. On Flush it hands each total to
 * the ModifyXp of the matching opinion.
 */
using Vellezo.Cent.Camp.Registers;
using Vellezo.Cent.Characters.Opinions;

namespace Vellezo.Cent.Camp.Buffers {
    public class OpinionsChangeBuffer : IChangeBuffer {
        
        private OpinionsChangeRegister xpRegister;
        private OpinionSet opinions;

        public OpinionsChangeBuffer( OpinionsChangeRegister xpregister, OpinionSet opinions ) {
            xpRegister = xpregister;
            this.opinions = opinions;
        }

        public void AssignTroop( int xp ) {
            xpRegister.Troop += xp;
        }

        public void AssignCaesar( int xp ) {
            xpRegister.Caesar += xp;
        }

        public void Flush() {
            opinions.Caesar.ModifyXp( xpRegister.Caesar );
            opinions.Troop.ModifyXp( xpRegister.Troop );
            // Resetting after the sums are applied means a repeated Flush adds nothing twice.
            xpRegister.ResetAll();
        }
    }
}
