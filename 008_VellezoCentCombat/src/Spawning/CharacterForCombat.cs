/*
 * Pairs a character with the fighter actions data it uses in combat, holding both unchanged after
 * construction; NonSpawnedParticipantSet stores its participants in this form.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Spawning
{
    public class CharacterForCombat
    {
        private readonly Character character;
        private readonly FighterActionsData combatActionsData;


        public CharacterForCombat(Character character, FighterActionsData combatActionsData)
        {
            this.character = character;
            this.combatActionsData = combatActionsData;
        }


        public Character Character { get { return character; } }
        public FighterActionsData CombatActionsData { get { return combatActionsData; } }
    }
}
