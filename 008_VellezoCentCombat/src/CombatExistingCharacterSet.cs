using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Spawning;

namespace Vellezo.Cent.Combat
{
    /// <summary>
    /// Set of already existing characters to be converted into fighters
    /// </summary>
    public class CombatExistingCharacterSet
    {
        /// <summary>
        /// The main character is fixed at construction; the other lists can be replaced through
        /// their setters.
        /// </summary>
        private readonly Character mainCharacter;
        private List<Character> otherMainCharacters;
        private List<CharacterForCombat> nonControlledAllies;
        private List<CharacterForCombat> enemies;

        /// <summary>
        /// Initializes a new instance of the <see cref="CombatExistingCharacterSet"/> class.
        /// </summary>
        /// <param name="mainCharacter">The Character created by the player.</param>
        public CombatExistingCharacterSet(Character mainCharacter)
        {
            // Lists start empty, never null, so callers can iterate them without setting them
            // first.
            this.mainCharacter = mainCharacter;
            this.otherMainCharacters = new List<Character>();
            this.nonControlledAllies = new List<CharacterForCombat>();
            this.enemies = new List<CharacterForCombat>();
        }

        /// <summary>
        /// The Character created by the player.
        /// </summary>
        public Character MainCharacter => this.mainCharacter;

        /// <summary>
        /// Other Characters the player can control during combat.
        /// </summary>
        public List<Character> OtherMainCharacters
        {
            get
            {
                return this.otherMainCharacters;
            }
            set
            {
                // A replacement list is kept as given; nothing here stops it from being null.
                this.otherMainCharacters = value;
            }
        }

        /// <summary>
        /// Non-controlled allies at the beginning of the combat.
        /// </summary>
        public List<CharacterForCombat> NonControlledAllies
        {
            get
            {
                return this.nonControlledAllies;
            }
            set
            {
                this.nonControlledAllies = value;
            }
        }

        /// <summary>
        /// Enemies to initially engage.
        /// </summary>
        public List<CharacterForCombat> Enemies
        {
            get
            {
                return this.enemies;
            }
            set
            {
                this.enemies = value;
            }
        }
    }
}
