/*
 * Save record for one attribute that pairs its base value with the saved state of its levelable
 * stat. It implements ISerializable by hand: GetObjectData writes the two values under the keys
 * "base" and "current", and the serialization constructor reads them back under the same keys, so
 * renaming either key stops existing saves from loading.
 */
using System;
using UnityEngine;
using System.Runtime.Serialization;
using Vellezo.Cent.Levelable.Records;

namespace Vellezo.Cent.Characters.Attributes {
    [Serializable]
    public class LevelableAttributeRecord : ISerializable {
        private int baseValue;
        private LevelableStatRecord statCurrent;

        public LevelableAttributeRecord(int baseValue, LevelableStatRecord statCurrent) {
            this.baseValue = baseValue;
            this.statCurrent = statCurrent;
		}

		// Called when saved data is loaded. (Deserial)
		public LevelableAttributeRecord(SerializationInfo info, StreamingContext context) {
            // A missing key makes GetInt32 or GetValue throw SerializationException.
            baseValue = info.GetInt32("base");
            statCurrent = (LevelableStatRecord)info.GetValue("current", typeof(LevelableStatRecord));
        }

        public int BaseValue {
            get { return baseValue; }
        }
        public LevelableStatRecord StatRecord {
            get { return statCurrent; }
        }

        #region ISerializable Implementation

        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("base", baseValue);
            info.AddValue("current", statCurrent);
        }

        #endregion
    }

}
