/*
 * Collects the characters in a combat that are not produced by spawning: one main character fixed
 * at construction, and lists of other main characters, non-controlled allies and enemies that grow
 * through the Add methods. The main character and other main characters are wrapped here from a
 * character and its actions data. Allies and enemies arrive already wrapped.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Fighters;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Spawning
{
    public class NonSpawnedParticipantSet
    {
        private readonly CharacterForCombat mainCharacter;
        private List<CharacterForCombat> otherMainCharacters;
        private List<CharacterForCombat> nonControlledAllies;
        private List<CharacterForCombat> enemies;


        public NonSpawnedParticipantSet(Character mainPlayerCharacter, FighterActionsData actionsForMainFighter)
        {
            mainCharacter = new CharacterForCombat(mainPlayerCharacter, actionsForMainFighter);

            otherMainCharacters = new List<CharacterForCombat>();
            nonControlledAllies = new List<CharacterForCombat>();
            enemies = new List<CharacterForCombat>();
        }


        public CharacterForCombat MainCharacter { get { return mainCharacter; } }

        /// <summary>
        /// These properties expose the live lists, so items added later show up for existing
        /// readers, and adding while a list is being enumerated makes that enumeration throw.
        /// </summary>
        public IEnumerable<CharacterForCombat> OtherMainCharacters { get { return otherMainCharacters; } }

        public IEnumerable<CharacterForCombat> NonControlledAllies { get { return nonControlledAllies; } }

        public IEnumerable<CharacterForCombat> Enemies { get { return enemies; } }



        public void AddOtherMainCharacter(Character additionalMainCharacters, FighterActionsData actionsData)
        {
            otherMainCharacters.Add(new CharacterForCombat(additionalMainCharacters, actionsData));
        }


        /// <summary>
        /// Items are appended as given, with no duplicate check; a null sequence throws
        /// ArgumentNullException.
        /// </summary>
        public void AddNonControlledAllies(IEnumerable<CharacterForCombat> existingAllies)
        {
            nonControlledAllies.AddRange(existingAllies);
        }


        public void AddEnemies(IEnumerable<CharacterForCombat> existingEnemies)
        {
            enemies.AddRange(existingEnemies);
        }
    }
}
