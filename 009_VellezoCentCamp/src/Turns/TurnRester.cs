/*
 * Applies long-term rest to fatigue: first to the player character, then to the century unit, then
 * to each character in the century.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;


using CharacterForest = System.Collections.Generic.IReadOnlyCollection<Vellezo.Cent.Characters.Character>;


namespace Vellezo.Cent.Camp.Turns
{
    public class TurnRester
    {
        private EntityAccessor entityAccessor;


        public TurnRester(EntityAccessor entityAccessor)
        {
            this.entityAccessor = entityAccessor;
        }


        public void Rest()
        {
            RestCharacter(entityAccessor.GetPlayerAccessor().GetCharacter());
            entityAccessor.GetCenturyAccessor().GetUnit().Fatigue.ApplyLongTermRest();            

            foreach(var person in entityAccessor.GetCenturyAccessor().GetCenturyPeople().GetAllCharacters())
            {
                RestCharacter(person);
            }
        }


        /// <summary>
        /// Internal and static so other code in the assembly can rest a single character without an
        /// accessor; it only touches that character's own fatigue.
        /// </summary>
        internal static void RestCharacter(Character character)
        {
            character.NonAbilityStats.Fatigue.ApplyLongTermRest();
        }
    }
}
