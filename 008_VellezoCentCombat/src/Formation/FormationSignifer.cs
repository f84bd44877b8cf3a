/*
 * Standard bearer wrapping a character and the first-line arbiter given at construction. Presence
 * follows the character's health, and charisma is its effective charisma.
 */
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Formation
{
    public class FormationSignifer : IStandardBearer
    {
        private Character character;
        private IFirstLineArbiter firstLineArbiter;

        public FormationSignifer(Character character, IFirstLineArbiter firstLineArbiter)
        {
            this.character = character;
            this.firstLineArbiter = firstLineArbiter;
        }

        /// <summary>
        /// A null or dead character counts as absent. Charisma reads the character without a null
        /// check.
        /// </summary>
        public bool IsPresent => character != null && character.NonAbilityStats.Health.IsAlive;

        public IFirstLineArbiter FirstLineArbiter => firstLineArbiter;

        public Character Character => character;

        public int Charisma => character.EffectiveAttributes.Charisma;
    }
}
