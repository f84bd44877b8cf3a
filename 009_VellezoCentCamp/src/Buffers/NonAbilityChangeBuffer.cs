/*
 * Gathers morale, long-term fatigue and stress variations in a register during a turn. On Flush it
 * writes their sums to the character's Morale, Fatigue and Stress objects, then clears the
 * register. Repeated assignments in the same turn add up, so the order of assignments does not
 * matter.
 */
using Vellezo.Cent.Camp.Registers;
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.Camp.Buffers {
    public class NonAbilityChangeBuffer : IChangeBuffer {

        private NonAbilityChangeRegister register;
        private Morale morale;
        private Fatigue fatigue;
        private Stress stress;

        public NonAbilityChangeBuffer( NonAbilityChangeRegister register, Morale morale, 
                                       Fatigue fatigue, Stress stress ) {
            this.register = register;
            this.morale = morale;
            this.fatigue = fatigue;
            this.stress = stress;
        }

        public void AssignBasicMorale( int variation ) {
            register.BasicMorale += variation;
        }

        public void AssignLongTermFatigue( int variation ) {
            register.LongTermFatigue += variation;
        }

        public void AssignStress( int variation ) {
            register.Stress += variation;
        }

        public void Flush() {
            morale.BasicMorale += register.BasicMorale;
            // Fatigue is changed through ModifyLongTermFatigue, while morale and stress get a
            // direct add.
            fatigue.ModifyLongTermFatigue( register.LongTermFatigue );
            stress.CurrentStress += register.Stress;

            // Clearing the register stops a second Flush from applying the same totals again.
            register.ResetAll();
        }
    }
}
