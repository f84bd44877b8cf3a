/*
 * Builds a Character for a playable person from a TrainableEntity's attributes and skills plus the
 * services carried by a CharacterInitializer.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public class PlayableCharacterBuilder
    {
        private TrainableEntity trainablePerson;


        public PlayableCharacterBuilder(TrainableEntity trainablePerson)
        {
            this.trainablePerson = trainablePerson;
        }


        /// <summary>
        /// Each call asks the initializer's IdMaker for an id and its InventoryBuilder for an
        /// inventory, and copies the player-unit flag onto the basic data before the Character is
        /// built; the stats are handed the trainable entity's Attributes and Skills directly.
        /// </summary>
        public Character MakeCharacter(ICharacterName characterName, CharacterInitializer characterInitializer)
        {
            var basicData = new CharacterBasicData(characterInitializer.IdMaker.MakeCharacterId(),
                characterName, characterInitializer.Avatar);
            basicData.BelongsToPlayerUnit = characterInitializer.BelongsToPlayerUnit;


            ICharacterStatsData statsData = new CharacterStatsData(trainablePerson.Attributes, trainablePerson.Skills,
                characterInitializer.NonAbilityStatFactory);


            return new Character(basicData, statsData, characterInitializer.InventoryBuilder.MakeInventory(),
                characterInitializer.CharacterTypeFactory);
        }
    }
}
