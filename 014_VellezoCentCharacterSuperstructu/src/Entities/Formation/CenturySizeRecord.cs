/*
 * Serializable snapshot of the five century size values, written and read by hand through
 * ISerializable. GetObjectData and the deserialization constructor must use the same keys, which
 * differ from the field names.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    [Serializable]
    public class CenturySizeRecord : ISerializable
    {
        private Int32 remainingMen;
        private Int32 koCount;
        private Int32 toBeGrievedKo;
        private Int32 reinforcements;
        private Int32 timesReinforced;

        public CenturySizeRecord(Int32 remainingMen, Int32 koCount, Int32 toBeGrievedKo, Int32 reinforcements, Int32 timesReinforced)
        {
            this.remainingMen = remainingMen;
            this.koCount = koCount;
            this.toBeGrievedKo = toBeGrievedKo;
            this.reinforcements = reinforcements;
            this.timesReinforced = timesReinforced;
        }
        
        // Deserialization
        public CenturySizeRecord(SerializationInfo info, StreamingContext context)
        {
            // The key names are what saved data holds: koCount is stored as casualties and
            // toBeGrievedKo as notGrieved, so renaming a key breaks reading data written with the
            // old one.
            remainingMen = info.GetInt32("remaining");
            koCount = info.GetInt32("casualties");
            toBeGrievedKo = info.GetInt32("notGrieved");
            reinforcements = info.GetInt32("reinforcements");
            timesReinforced = info.GetInt32("timesReinforced");
        }

        public int RemainingMen => remainingMen;

        public Int32 KoCount => koCount;

        public Int32 ToBeGrievedKo => toBeGrievedKo;

        public Int32 Reinforcements => reinforcements;

        public Int32 TimesReinforced => timesReinforced;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Every key read in the deserialization constructor must be written here, because
            // SerializationInfo throws when a requested key is missing.
            info.AddValue("remaining", remainingMen);
            info.AddValue("casualties", koCount);
            info.AddValue("notGrieved", toBeGrievedKo);
            info.AddValue("reinforcements", reinforcements);
            info.AddValue("timesReinforced", timesReinforced);
        }
    }
}
