/*
 * Holds a serializable snapshot of one archived legionary, built either from an ArchivedLegionary
 * or by the runtime serializer from a SerializationInfo. The first constructor converts each live
 * part into its record type. GetObjectData writes the fields under string keys, and the second
 * constructor reads them back, so both sides must keep the same keys and value types. Properties
 * expose the stored values read-only.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    /// <summary>
    /// Serialization goes through ISerializable, so the field names are never written; only the
    /// keys used in GetObjectData reach the stored data.
    /// </summary>
    [Serializable]
    public class ArchivedLegionaryRecord : ISerializable
    {
        private long characterId;
        private LegionaryNameRecord name;
        private AttributeSetRecord attributes;
        private SkillSetRecord skills;
        private int valor;
        private string rankId;
        private List<string> previousRankIds;
        private WoundedEnemiesRegisterRecord woundedEnemiesRegister;
        private DecorationCaseRecord decorationCase;
        private HealthLossCauseRecord koCause;



        public ArchivedLegionaryRecord(ArchivedLegionary archivedLegionary)
        {
            characterId = archivedLegionary.CharacterId;
            name = new LegionaryNameRecord(archivedLegionary.LegionaryName);
            valor = archivedLegionary.Valor;
            attributes = new AttributeSetRecord(archivedLegionary.Attributes);
            skills = new SkillSetRecord(archivedLegionary.Skills);
            // A legionary without a principalis rank gets an empty string, so records built by
            // this constructor never hold a null rank id.
            rankId = archivedLegionary.PrincipalisRank?.Id ?? string.Empty;
            // Copies the ids into a new list, so later changes to the legionary's previous ranks
            // do not alter this record.
            previousRankIds = new List<string>(archivedLegionary.PreviousRanks.PreviousRankIds);
            woundedEnemiesRegister = new WoundedEnemiesRegisterRecord(archivedLegionary.WoundedEnemies);
            decorationCase = new DecorationCaseRecord(archivedLegionary.Decorations);

            // Only the cause identifier and its localization-key flag are kept, not the live cause
            // object.
            koCause = new HealthLossCauseRecord(archivedLegionary.KoCause.CauseIdentifier, archivedLegionary.KoCause.IsLocalizationKey);
        }

        /// <summary>
        /// The formatter calls this on load; each key and type must match what GetObjectData wrote,
        /// since a missing key makes GetValue or GetInt64 throw a SerializationException.
        /// </summary>
        public ArchivedLegionaryRecord(SerializationInfo info, StreamingContext context)
        {
            characterId = info.GetInt64("id");
            name = (LegionaryNameRecord)info.GetValue("name", typeof(LegionaryNameRecord));
            attributes = (AttributeSetRecord)info.GetValue("attributes", typeof(AttributeSetRecord));
            skills = (SkillSetRecord)info.GetValue("skills", typeof(SkillSetRecord));
            valor = info.GetInt32("valor");
            rankId = info.GetString("rank");
            previousRankIds = (List<string>)info.GetValue("previousRanks", typeof(List<string>));
            woundedEnemiesRegister = (WoundedEnemiesRegisterRecord)info.GetValue("enemyRegister", typeof(WoundedEnemiesRegisterRecord));
            decorationCase = (DecorationCaseRecord)info.GetValue("decorations", typeof(DecorationCaseRecord));
            koCause = (HealthLossCauseRecord)info.GetValue("killedBy", typeof(HealthLossCauseRecord));
        }



        public long CharacterId => characterId;
        public LegionaryNameRecord Name => name;
        public AttributeSetRecord Attributes => attributes;
        public SkillSetRecord Skills => skills;
        public int Valor => valor;
        public string RankId => rankId;
        /// <summary>
        /// Exposed as a read-only view of the stored list.
        /// </summary>
        public IReadOnlyCollection<string> PreviousRankIds => previousRankIds;
        public WoundedEnemiesRegisterRecord WoundedEnemiesRegister => woundedEnemiesRegister;
        public DecorationCaseRecord DecorationCase => decorationCase;
        public HealthLossCauseRecord KoCause => koCause;



        /// <summary>
        /// Several keys differ from the field names (id, rank, enemyRegister, killedBy); renaming a
        /// key here without the same change in the deserializing constructor makes data saved under
        /// the old key unreadable.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("id", characterId);
            info.AddValue("name", name);
            info.AddValue("attributes", attributes);
            info.AddValue("skills", skills);
            info.AddValue("valor", valor);
            info.AddValue("rank", rankId);
            info.AddValue("previousRanks", previousRankIds);
            info.AddValue("enemyRegister", woundedEnemiesRegister);
            info.AddValue("decorations", decorationCase);
            info.AddValue("killedBy", koCause);
        }
    }
}
