/*
 * Rear officer backed by a character. Base values come from its attributes, effective values from
 * its effective attributes, and discipline from its skills.
 */
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Formation
{
    public class FormationRearOfficerPlayer : IFormationRearOfficer
    {
        private readonly Character optio;

        public FormationRearOfficerPlayer(Character optio)
        {
            this.optio = optio;
        }

        /// <summary>
        /// Absent when no character was given or it is no longer alive. The other properties
        /// dereference the character directly and throw with a null one.
        /// </summary>
        public bool IsPresent => optio != null && optio.NonAbilityStats.Health.IsAlive;

        public int EffectiveCharisma => optio.EffectiveAttributes.Charisma;

        public int EffectiveAwareness => optio.EffectiveAttributes.Awareness;

        public int Charisma => optio.Attributes.Charisma;

        public int Awareness => optio.Attributes.Awareness;

        public int Discipline => optio.Skills.Discipline;
    }
}
