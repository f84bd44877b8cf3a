/*
 * Serializable snapshot of a troop tracker. It adds no fields, so both constructors defer to the
 * base and serialization uses the inherited GetObjectData.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    [Serializable]
    public class ExpertiseTrackerTroopRecord : ExpertiseTrackerRecord, ISerializable
    {
        public ExpertiseTrackerTroopRecord(ExpertiseTrackerTroop tracker) : base(tracker)
        {
        }

        public ExpertiseTrackerTroopRecord(
            SerializationInfo info, StreamingContext context
        ) : base(
            info, context
        )
        {
        }
    }
}
