/*
 * Holds the serializable form of an ArchivedPlayer and converts in both directions for saving and
 * loading. The first constructor turns each live part into a record: altars and past centuries
 * become lists of record objects, only rank and backstory ids are kept, and the knockout cause is
 * reduced to its identifier and flag. GetObjectData writes these under string keys that the
 * deserializing constructor reads back. ArchivedPlayerFactoryFromRecord later turns the record
 * into an ArchivedPlayer again. Traits and opinions are kept as plain sets in memory but written
 * as separate integers.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Acquisitions;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    /// <summary>
    /// Implements ISerializable so that GetObjectData, not the field names, controls the stored key
    /// names and layout.
    /// </summary>
    [Serializable]
    public class ArchivedPlayerRecord : ISerializable
    {
        private PlayerNameRecord name;
        private AttributeSetRecord attributes;
        private SkillSetRecord skills;
        /// <summary>
        /// Unlike the other parts, these are not wrapped in record types; the plain sets are kept
        /// as they are and split into integers only when serialized.
        /// </summary>
        private PlainTraitSet traits;
        private PlainOpinionSet opinions;
        private InventoryRecord inventory;
        private PersonalPropertyRecord personalProperty;
        private List<ErectedAltarRecord> altars;
        private string rankId;
        private PlayerBackstoryRecord backstory;
        /// <summary>
        /// Stored under the short keys v and d; both default to false and are overwritten by either
        /// constructor.
        /// </summary>
        private bool isWinner = false;
        private bool isDemoted = false;
        private WoundedEnemiesRegisterRecord woundedEnemiesRegister;
        private DecorationCaseRecord decorationCase;
        private List<ArchivedCenturyRecord> centuries;
        private HealthLossCauseRecord koCause;



        public ArchivedPlayerRecord(ArchivedPlayer archivedPlayer)
        {
            var nameRaw = archivedPlayer.PlayerName;
            // Only the three name parts are copied into a PlayerNameRecord.
            name = new PlayerNameRecord(nameRaw.Praenomen, nameRaw.Nomen, nameRaw.Cognomen);

            attributes = new AttributeSetRecord(archivedPlayer.Attributes);
            skills = new SkillSetRecord(archivedPlayer.Skills);
            // The plain trait and opinion sets are assigned directly, with no conversion.
            traits = archivedPlayer.Traits;
            opinions = archivedPlayer.Opinions;
            inventory = new InventoryRecord(archivedPlayer.Inventory);
            personalProperty = new PersonalPropertyRecord(archivedPlayer.PersonalProperty);

            altars = new List<ErectedAltarRecord>();
            // Each altar keeps only its deity ids, one record per altar, in enumeration order.
            foreach (var altar in archivedPlayer.Altars.Altars)
            {
                altars.Add(new ErectedAltarRecord(altar.DeityIds));
            }

            // Only the rank id is stored; the record-based factory resolves it back through the
            // configured centurion ranks.
            rankId = archivedPlayer.Rank.Id;
            backstory = new PlayerBackstoryRecord(archivedPlayer.Backstory.BackstoryId, archivedPlayer.Backstory.PreviouslyHeldRankIds);

            isWinner = archivedPlayer.IsWinner;
            isDemoted = archivedPlayer.IsDemoted;

            woundedEnemiesRegister = new WoundedEnemiesRegisterRecord(archivedPlayer.WoundedEnemies);
            decorationCase = new DecorationCaseRecord(archivedPlayer.Decorations);

            centuries = new List<ArchivedCenturyRecord>();
            // Each past century becomes an ArchivedCenturyRecord, keeping the order of the live
            // set.
            foreach (var century in archivedPlayer.PastCenturies.Centuries)
            {
                centuries.Add(new ArchivedCenturyRecord(century));
            }

            koCause = new HealthLossCauseRecord(archivedPlayer.KoCause.CauseIdentifier, archivedPlayer.KoCause.IsLocalizationKey);
        }

        /// <summary>
        /// Reads every key that GetObjectData writes and rebuilds the trait and opinion sets from
        /// their individual integers; a key missing from the stored data makes GetInt32, GetBoolean
        /// or GetValue throw a SerializationException.
        /// </summary>
        public ArchivedPlayerRecord(SerializationInfo info, StreamingContext context)
        {
            name = (PlayerNameRecord)info.GetValue("name", typeof(PlayerNameRecord));
            attributes = (AttributeSetRecord)info.GetValue("attributes", typeof(AttributeSetRecord));
            skills = (SkillSetRecord)info.GetValue("skills", typeof(SkillSetRecord));
            // The four trait integers are passed to PlainTraitSet in the order valor, humanitas,
            // integrity, religion, the same order ArchivedPlayerFactory uses.
            int valor = info.GetInt32("valor");
            int humanitas = info.GetInt32("humanitas");
            int integrity = info.GetInt32("integrity");
            int religion = info.GetInt32("religion");
            traits = new PlainTraitSet(valor, humanitas, integrity, religion);
            // The Caesar opinion is stored under the key opinionLeader, not under its own name.
            int caesar = info.GetInt32("opinionLeader");
            int troop = info.GetInt32("opinionTroop");
            opinions = new PlainOpinionSet(caesar, troop);
            inventory = (InventoryRecord)info.GetValue("inventory", typeof(InventoryRecord));
            personalProperty = (PersonalPropertyRecord)info.GetValue("personalProperty", typeof(PersonalPropertyRecord));
            altars = (List<ErectedAltarRecord>)info.GetValue("altars", typeof(List<ErectedAltarRecord>));
            rankId = info.GetString("rank");
            backstory = (PlayerBackstoryRecord)info.GetValue("backstory", typeof(PlayerBackstoryRecord));
            isWinner = info.GetBoolean("v");
            isDemoted = info.GetBoolean("d");
            woundedEnemiesRegister = (WoundedEnemiesRegisterRecord)info.GetValue("enemyRegister", typeof(WoundedEnemiesRegisterRecord));
            decorationCase = (DecorationCaseRecord)info.GetValue("decorations", typeof(DecorationCaseRecord));
            centuries = (List<ArchivedCenturyRecord>)info.GetValue("centuries", typeof(List<ArchivedCenturyRecord>));
            koCause = (HealthLossCauseRecord)info.GetValue("killedBy", typeof(HealthLossCauseRecord));
        }



        public PlayerNameRecord Name => name;
        public AttributeSetRecord Attributes => attributes;
        public SkillSetRecord Skills => skills;
        public PlainTraitSet Traits => traits;
        public PlainOpinionSet Opinions => opinions;
        public InventoryRecord Inventory => inventory;
        public PersonalPropertyRecord PersonalProperty => personalProperty;
        /// <summary>
        /// Lists are exposed as read-only collections.
        /// </summary>
        public IReadOnlyCollection<ErectedAltarRecord> Altars => altars;
        public string RankId => rankId;
        public PlayerBackstoryRecord Backstory => backstory;
        public bool IsWinner => isWinner;
        public bool IsDemoted => isDemoted;
        public WoundedEnemiesRegisterRecord WoundedEnemiesRegister => woundedEnemiesRegister;
        public DecorationCaseRecord DecorationCase => decorationCase;
        public IReadOnlyCollection<ArchivedCenturyRecord> Centuries => centuries;
        public HealthLossCauseRecord KoCause => koCause;



        /// <summary>
        /// Key names and value types here must stay in step with the deserializing constructor;
        /// changing either side alone breaks loading of saved data.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("name", name);
            info.AddValue("attributes", attributes);
            info.AddValue("skills", skills);
            // Traits and opinions are written as six separate integers rather than as objects, so
            // only their integer values reach the stored data.
            info.AddValue("valor", traits.Valor);
            info.AddValue("humanitas", traits.Humanitas);
            info.AddValue("integrity", traits.Integrity);
            info.AddValue("religion", traits.Religion);
            info.AddValue("opinionLeader", opinions.Caesar);
            info.AddValue("opinionTroop", opinions.Troop);
            info.AddValue("inventory", inventory);
            info.AddValue("personalProperty", personalProperty);
            info.AddValue("altars", altars);
            info.AddValue("rank", rankId);
            info.AddValue("backstory", backstory);
            info.AddValue("v", isWinner);
            info.AddValue("d", isDemoted);
            info.AddValue("enemyRegister", woundedEnemiesRegister);
            info.AddValue("decorations", decorationCase);
            info.AddValue("centuries", centuries);
            info.AddValue("killedBy", koCause);
        }
    }
}
