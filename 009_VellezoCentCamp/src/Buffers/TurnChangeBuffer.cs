/*
 * Single entry point for one character's changes in a turn. Each Assign call is routed to one of
 * five sub-buffers (attributes, skills, century skills, non-abilities, traits), and Flush applies
 * all of them. Attribute and skill xp is added straight into the registers those sub-buffers
 * expose, while the other changes go through the sub-buffers' own Assign methods. The same class
 * serves the player, the century or a legionary, depending on which sub-buffer implementations are
 * passed in, so some assignments may have no effect. Ability tolerance reaches only the three
 * ability buffers.
 */
namespace Vellezo.Cent.Camp.Buffers {
    public class TurnChangeBuffer : IChangeBuffer {

        private AttributesChangeBuffer attributesBuffer;
        private SkillsChangeBuffer skillsBuffer;
        private ICenturySkillsChangeBuffer centurySkillsBuffer;
        private NonAbilityChangeBuffer nonAbilityChangeBuffer;
        private ITraitsChangeBuffer traitsBuffer;

        public TurnChangeBuffer( AttributesChangeBuffer attributesBuffer, SkillsChangeBuffer skillsBuffer,
                                 ICenturySkillsChangeBuffer centurySkillsBuffer, 
                                 NonAbilityChangeBuffer nonAbilityChangeBuffer,
                                 ITraitsChangeBuffer traitsBuffer) {
            this.attributesBuffer = attributesBuffer;
            this.skillsBuffer = skillsBuffer;
            this.centurySkillsBuffer = centurySkillsBuffer;
            this.nonAbilityChangeBuffer = nonAbilityChangeBuffer;
            this.traitsBuffer = traitsBuffer;
        }

        public void AssignStrength( int xp ) {
            attributesBuffer.PhysicalXpRegister.Strength += xp;
        }

        public void AssignConstitution( int xp ) {
            attributesBuffer.PhysicalXpRegister.Constitution += xp;
        }

        public void AssignEndurance( int xp ) {
            attributesBuffer.PhysicalXpRegister.Endurance += xp;
        }

        public void AssignQuickness( int xp ) {
            attributesBuffer.PhysicalXpRegister.Quickness += xp;
        }

        public void AssignCoordination( int xp ) {
            attributesBuffer.PhysicalXpRegister.Coordination += xp;
        }

        /// <summary>
        /// Adds to the skills register directly; SkillsChangeBuffer applies its tolerance to the
        /// summed value only at Flush.
        /// </summary>
        public void AssignSword( int xp ) {
            skillsBuffer.XpRegister.Sword += xp;
        }

        public void AssignShield( int xp ) {
            skillsBuffer.XpRegister.Shield += xp;
        }

        public void AssignJavelin( int xp ) {
            skillsBuffer.XpRegister.Javelin += xp;
        }

        public void AssignDiscipline( int xp ) {
            skillsBuffer.XpRegister.Discipline += xp;
        }

        public void AssignArtillery( int xp ) {
            centurySkillsBuffer.AssignArtillery( xp );
        }

        public void AssignEngineering( int xp ) {
            centurySkillsBuffer.AssignEngineering( xp );
        }

        public void AssignBasicMorale( int variation ) {
            nonAbilityChangeBuffer.AssignBasicMorale( variation );
        }

        public void AssignLongTermFatigue( int variation ) {
            nonAbilityChangeBuffer.AssignLongTermFatigue( variation );
        }

        public void AssignStress( int variation ) {
            nonAbilityChangeBuffer.AssignStress( variation );
        }

        public void AssignValor( int xp ) {
            traitsBuffer.AssignValor( xp );
        }

        public void AssignHumanitas( int xp ) {
            traitsBuffer.AssignHumanitas( xp );
        }

        public void AssignIntegrity( int xp ) {
            traitsBuffer.AssignIntegrity( xp );
        }

        public void AssignReligion( int xp ) {
            traitsBuffer.AssignReligion( xp );
        }

        /// <summary>
        /// Has to happen before Flush to take effect; TurnChangeBufferSet calls it right after it
        /// builds each buffer.
        /// </summary>
        public void SetAbilitiesTolerance( IChangeTolerance changeTolerance ) {
            attributesBuffer.SetChangeTolerance( changeTolerance );
            skillsBuffer.SetChangeTolerance( changeTolerance );
            centurySkillsBuffer.SetChangeTolerance( changeTolerance );
        }

        /// <summary>
        /// Flushes every sub-buffer in a fixed order; the skills, non-ability and trait buffers
        /// shown clear their pending totals afterwards, so a second call applies nothing new from
        /// them.
        /// </summary>
        public void Flush() {
            attributesBuffer.Flush();
            skillsBuffer.Flush();
            centurySkillsBuffer.Flush();
            nonAbilityChangeBuffer.Flush();
            traitsBuffer.Flush();
        }
    }
}
