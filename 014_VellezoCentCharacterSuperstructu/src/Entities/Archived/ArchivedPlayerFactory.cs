/*
 * Builds an ArchivedPlayer from the current player state, read through a PlayerAccessor. Each call
 * to MakeArchivedPlayer reads the accessor again, so the result reflects the player at that
 * moment.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedPlayerFactory : IArchivedPlayerFactory
    {
        private PlayerAccessor accessor;



        public ArchivedPlayerFactory(PlayerAccessor playerAccessor)
        {
            accessor = playerAccessor;
        }



        public ArchivedPlayer MakeArchivedPlayer()
        {
            PlayerName playerName = new PlayerName(accessor.GetPraenomen(), accessor.GetNomen(), accessor.GetCognomen());

            // Attributes and skills are taken as the character's own set objects, without
            // conversion.
            var attributes = accessor.GetCharacter().Attributes;

            var skills = accessor.GetCharacter().Skills;

            var traits = accessor.GetTraits();
            // Only the current level of each trait and opinion is kept, which turns the live sets
            // into PlainTraitSet and PlainOpinionSet values.
            var traitsPlain = new Vellezo.Cent.Characters.Traits.PlainTraitSet(
                traits.Valor.GetLevel(), traits.Humanitas.GetLevel(), traits.Integrity.GetLevel(), traits.Religion.GetLevel());

            var opinions = accessor.GetOpinions();
            var opinionsPlain = new Vellezo.Cent.Characters.Opinions.PlainOpinionSet(
                opinions.Caesar.GetLevel(), opinions.Troop.GetLevel());

            var inventory = accessor.GetInventory();
            var personalProperty = accessor.GetPersonalProperty();
            var erectedAltars = accessor.GetPreviousAltars();
            var rank = accessor.GetRank();
            var backstory = accessor.GetBackstory();
            var woundedEnemies = accessor.GetWoundedEnemies();
            var decorations = accessor.GetDecorations();
            var pastCenturies = accessor.GetPastCenturies();
            var koCause = accessor.GetKoCause();

            // IsWinner is not set here and stays false; only the demotion flag is read from the
            // accessor.
            return new ArchivedPlayer(playerName, attributes, skills, traitsPlain, opinionsPlain, inventory,
                personalProperty, erectedAltars, rank, backstory, woundedEnemies, decorations, pastCenturies, koCause)
            {
                IsDemoted = accessor.GetDemotedFromCenturion()
            };
        }
    }
}
