/*
 * Rebuilds an archived legionary from its saved record. Name, attributes, skills, valor and the
 * knock-out cause go into the ArchivedLegionary constructor. Rank, previous ranks, wounded enemies
 * and decorations are then written onto the new object, because those loaders fill containers the
 * legionary already owns. The rank finder is built once from the rank table, and the decoration
 * database is kept from construction. Both are reused by every call, while everything else is
 * created fresh for each record.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Deeds.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence
{
    public class ArchivedLegionaryLoader
    {
        /// <summary>
        /// Built once in the constructor from the rank table and used only to resolve the saved
        /// current rank id.
        /// </summary>
        private PrincipalisRankFinder rankFinder;
        private DecorationDatabase decorationDB;

        public ArchivedLegionaryLoader(PrincipalesRankTable rankTable, DecorationDatabase decorationDB)
        {
            this.rankFinder = new PrincipalisRankFinder(rankTable);
            this.decorationDB = decorationDB;
        }

        public ArchivedLegionary LoadArchived(ArchivedLegionaryRecord archivedRecord)
        {
            long characterId = archivedRecord.CharacterId;
            LegionaryName legionaryName = LegionaryNameLoader.LoadName(archivedRecord.Name);
            IAttributeSet attributes =
                new AttributeSetPlain(archivedRecord.Attributes);
            ISkillSet skills =
                new SkillSetPlain(archivedRecord.Skills);
            IHealthLossCause koCause =
                new HealthLossCause(archivedRecord.KoCause.CauseIdentifier, archivedRecord.KoCause.IsLocalizationKey);
            var legionary =
                new ArchivedLegionary(characterId, legionaryName, attributes, skills, archivedRecord.Valor, koCause);

            IPrincipalisRank savedRank;
            // An empty or null RankId, or an id the finder does not resolve, is not an error.
            // PrincipalisRank then keeps whatever value the ArchivedLegionary constructor gave it.
            if (!string.IsNullOrEmpty(archivedRecord.RankId) && rankFinder.TryGetById(archivedRecord.RankId, out savedRank))
            {
                legionary.PrincipalisRank = savedRank;
            }

            // Previous rank ids are added as raw strings, in record order, without lookup against
            // the rank table.
            foreach (string id in archivedRecord.PreviousRankIds)
            {
                legionary.PreviousRanks.AddPreviousRank(id);
            }

            // The loader writes into the legionary's own WoundedEnemies register, so it can only
            // run after the legionary exists.
            var woundedEnemiesLoader = new WoundedEnemiesRegisterLoader(legionary.WoundedEnemies);
            woundedEnemiesLoader.LoadRegister(archivedRecord.WoundedEnemiesRegister);

            // Decorations are resolved through the shared decoration database and stored in the
            // legionary's own Decorations case.
            var decorationLoader = new DecorationCaseLoader(legionary.Decorations, decorationDB);
            decorationLoader.LoadDecorations(archivedRecord.DecorationCase);

            return legionary;
        }
    }
}
