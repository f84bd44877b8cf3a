/*
 * Serializable snapshot of a player tracker. The base record copies the shared counters and the
 * unspent pool, and this class adds charisma, awareness and intellect. It is built either from a
 * live tracker or from SerializationInfo during deserialization, and GetObjectData writes the same
 * keys back.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    [Serializable]
    public class ExpertiseTrackerPlayerRecord : ExpertiseTrackerRecord, ISerializable
    {
        private int charisma;

        private int awareness;

        private int intellect;

        public ExpertiseTrackerPlayerRecord(ExpertiseTrackerPlayer tracker) : base(tracker)
        {
            charisma = tracker.Charisma;
            awareness = tracker.Awareness;
            intellect = tracker.Intellect;
        }

        /// <summary>
        /// The base constructor reads the shared keys first. A key missing from the info makes
        /// GetInt32 throw.
        /// </summary>
        public ExpertiseTrackerPlayerRecord(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            charisma = info.GetInt32("charisma");
            awareness = info.GetInt32("awareness");
            intellect = info.GetInt32("intellect");
        }

        public int Charisma
        {
            get
            {
                return charisma;
            }
        }

        public int Awareness
        {
            get
            {
                return awareness;
            }
        }

        public int Intellect
        {
            get
            {
                return intellect;
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base call saves the shared counters. The key names added here must match those
            // read in the deserialization constructor above.
            base.GetObjectData(info, context);

            info.AddValue("charisma", charisma);
            info.AddValue("awareness", awareness);
            info.AddValue("intellect", intellect);
        }
    }
}
