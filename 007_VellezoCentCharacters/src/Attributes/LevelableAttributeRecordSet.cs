/*
 * Save record for a character's nine attributes, grouped in GetObjectData as five char attributes
 * and four mental ones. The snapshot constructor turns each attribute of a live
 * IAttributeSetLevelable into a LevelableAttributeRecord, while the serialization constructor and
 * GetObjectData move the same nine records in and out of SerializationInfo under fixed lowercase
 * keys. LevelableAbilitiesMaker.MakeAttributes accepts such a set to rebuild the attributes.
 */
using System;
using UnityEngine;
using System.Runtime.Serialization;
using Vellezo.Cent.Levelable.Records;

namespace Vellezo.Cent.Characters.Attributes {
    [Serializable]
    public class LevelableAttributeRecordSet : ISerializable {
        #region Serialized data
        /// <summary>
        /// Each field keeps one attribute's base value and stat state; after the snapshot
        /// constructor none is null, because MakeRecord always returns a new record.
        /// </summary>
        private LevelableAttributeRecord strength;
        private LevelableAttributeRecord constitution;
        private LevelableAttributeRecord endurance;
        private LevelableAttributeRecord quickness;
        private LevelableAttributeRecord coordination;
        private LevelableAttributeRecord charisma;
        private LevelableAttributeRecord awareness;
        private LevelableAttributeRecord intellect;
        private LevelableAttributeRecord bravery;
        #endregion

        /// <summary>
        /// Reads each Levelable property once: base values are copied as ints and the stat state
        /// comes from LevelableStatRecordFactory.
        /// </summary>
        public LevelableAttributeRecordSet(IAttributeSetLevelable attributes) {
            strength = MakeRecord(attributes.LevelableStrength);
            constitution = MakeRecord(attributes.LevelableConstitution);
            endurance = MakeRecord(attributes.LevelableEndurance);
            quickness = MakeRecord(attributes.LevelableQuickness);
            coordination = MakeRecord(attributes.LevelableCoordination);
            charisma = MakeRecord(attributes.LevelableCharisma);
            awareness = MakeRecord(attributes.LevelableAwareness);
            intellect = MakeRecord(attributes.LevelableIntellect);
            bravery = MakeRecord(attributes.LevelableBravery);
        }

		/// <summary>
		/// Keys must match GetObjectData exactly; a save that lacks any of the nine keys makes
		/// GetValue throw SerializationException here.
		/// </summary>
		public LevelableAttributeRecordSet(SerializationInfo info, StreamingContext context) {
            strength = (LevelableAttributeRecord)info.GetValue("strength", typeof(LevelableAttributeRecord));

            constitution = (LevelableAttributeRecord)info.GetValue("constitution", typeof(LevelableAttributeRecord));
            endurance = (LevelableAttributeRecord)info.GetValue("endurance", typeof(LevelableAttributeRecord));
            quickness = (LevelableAttributeRecord)info.GetValue("quickness", typeof(LevelableAttributeRecord));
            coordination = (LevelableAttributeRecord)info.GetValue("coordination", typeof(LevelableAttributeRecord));

            charisma = (LevelableAttributeRecord)info.GetValue("charisma", typeof(LevelableAttributeRecord));
            awareness = (LevelableAttributeRecord)info.GetValue("awareness", typeof(LevelableAttributeRecord));
            intellect = (LevelableAttributeRecord)info.GetValue("intellect", typeof(LevelableAttributeRecord));
            bravery = (LevelableAttributeRecord)info.GetValue("bravery", typeof(LevelableAttributeRecord));
        }

        public LevelableAttributeRecord Strength { get { return strength; } }
        public LevelableAttributeRecord Constitution { get { return constitution; } }
        public LevelableAttributeRecord Endurance { get { return endurance; } }
        public LevelableAttributeRecord Quickness { get { return quickness; } }
        public LevelableAttributeRecord Coordination { get { return coordination; } }
        public LevelableAttributeRecord Charisma { get { return charisma; } }
        public LevelableAttributeRecord Awareness { get { return awareness; } }
        public LevelableAttributeRecord Intellect { get { return intellect; } }
        public LevelableAttributeRecord Bravery { get { return bravery; } }

        #region ISerializable Implementation

        /// <summary>
        /// Adding an attribute means a new field, a key here, a matching read in the serialization
        /// constructor and a line in the snapshot constructor; saves written before the key existed
        /// would then fail to load.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            // char
            info.AddValue("strength", strength);
            info.AddValue("constitution", constitution);
            info.AddValue("endurance", endurance);
            info.AddValue("quickness", quickness);
            info.AddValue("coordination", coordination);
            // mental
            info.AddValue("charisma", charisma);
            info.AddValue("awareness", awareness);
            info.AddValue("intellect", intellect);
            info.AddValue("bravery", bravery);
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Pairs the attribute's base value with the stat record the factory builds from that same
        /// attribute.
        /// </summary>
        private LevelableAttributeRecord MakeRecord(ILevelableAttribute levelableAttribute) {
            return new LevelableAttributeRecord(
                levelableAttribute.BaseValue,
                LevelableStatRecordFactory.MakeLevelableStatRecord(levelableAttribute));
        }
        #endregion
    }
}
