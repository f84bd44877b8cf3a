/*
 * Gathers sword, shield, javelin and discipline xp in a register that is exposed through
 * XpRegister, so TurnChangeBuffer adds to it directly. On Flush each total goes through the
 * current tolerance before it reaches the skill, and then the register is cleared.
 */
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Camp.Registers;

namespace Vellezo.Cent.Camp.Buffers {
    public class SkillsChangeBuffer : IChangeBuffer {
        
        private SkillsChangeRegister xpRegister;
        private ISkillSetLevelable skills;
        private IChangeTolerance changeTolerance;

        public SkillsChangeRegister XpRegister {
            get {
                return xpRegister;
            }
        }

        public SkillsChangeBuffer( SkillsChangeRegister xpRegister, ISkillSetLevelable skills ) {
            this.xpRegister = xpRegister;
            this.skills = skills;
            // Starts with a pass-through tolerance, so Flush already works before
            // SetChangeTolerance is called.
            changeTolerance = new ChangeToleranceNull();
        }

        public void SetChangeTolerance( IChangeTolerance changeTolerance ) {
            this.changeTolerance = changeTolerance;
        }

        public void Flush() {
            // The tolerance works on each skill's summed turn total, not on single assignments: +4
            // followed by -6 is treated as -2.
            skills.LevelableShortSword.ModifyXp( changeTolerance.ApplyTolerance( xpRegister.Sword ) );
            skills.LevelableShield.ModifyXp( changeTolerance.ApplyTolerance( xpRegister.Shield ) );
            skills.LevelableJavelin.ModifyXp( changeTolerance.ApplyTolerance( xpRegister.Javelin ) );
            skills.LevelableDiscipline.ModifyXp( changeTolerance.ApplyTolerance( xpRegister.Discipline ) );
            xpRegister.ResetAll();
        }
    }
}
