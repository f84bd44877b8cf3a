/*
 * Recovers health for the player character and then for every character in the century, using the
 * same fixed factor for each; it runs once per turn passage through TurnEntityModification.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;


namespace Vellezo.Cent.Camp.Turns
{
    public class TurnHealer
    {
        /// <summary>
        /// One factor for everyone; how it maps to health is decided by RecoverHealth.
        /// </summary>
        private const float HEALING_FACTOR = 0.25f;

        private EntityAccessor entityAccessor;



        public TurnHealer(EntityAccessor entityAccessor)
        {
            this.entityAccessor = entityAccessor;
        }


        public void Heal()
        {
            Heal(entityAccessor.GetPlayerAccessor().GetCharacter());

            foreach (var person in entityAccessor.GetCenturyAccessor().GetCenturyPeople().GetAllCharacters())
            {
                Heal(person);
            }
        }


        private void Heal(Character character)
        {
            character.NonAbilityStats.Health.RecoverHealth(HEALING_FACTOR);
        }
    }
}
