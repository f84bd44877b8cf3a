/*
 * Serializable snapshot of PersonalProperty's three counters, written and read through .NET
 * ISerializable. It can be built from raw values, copied from a live PersonalProperty, or rebuilt
 * by the serialization constructor. It holds no modifier sets or events, so rebuilding a
 * PersonalProperty from it needs those supplied separately.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Acquisitions
{
    [Serializable]
    public struct PersonalPropertyRecord : ISerializable
    {
        public PersonalPropertyRecord(int slaves, int slavesFreed, int artCollectionValue)
        {
            this.slaves = slaves;
            this.slavesFreed = slavesFreed;
            this.artCollectionValue = artCollectionValue;
        }

        /// <summary>
        /// Copies the three values once; later changes to the PersonalProperty do not show up in
        /// the record.
        /// </summary>
        public PersonalPropertyRecord(PersonalProperty personalProperty)
        {
            slaves = personalProperty.Slaves;
            slavesFreed = personalProperty.SlavesFreed;
            artCollectionValue = personalProperty.ArtCollectionValue;
        }

        public PersonalPropertyRecord(SerializationInfo info, StreamingContext context)
        {
            slaves = info.GetInt32("slaves");
            // The key "freed" holds slavesFreed and must match the key written in GetObjectData.
            // Renaming either side stops saved data from reading back.
            slavesFreed = info.GetInt32("freed");
            artCollectionValue = info.GetInt32("artCollectionValue");
        }

        private int slaves;
        private int slavesFreed;
        private int artCollectionValue;

        public int Slaves => slaves;
        public int SlavesFreed => slavesFreed;
        public int ArtCollectionValue => artCollectionValue;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("slaves", slaves);
            info.AddValue("freed", slavesFreed);
            info.AddValue("artCollectionValue", artCollectionValue);
        }
    }
}
