/*
 * Serializable snapshot of the two century skill values, built from any ICenturySkillSet or
 * restored by the ISerializable constructor.
 */
using System.Runtime.Serialization;

namespace Vellezo.Cent.Characters.Skills
{
    [System.Serializable]
    public class CenturySkillSetRecord : ICenturySkillSet, ISerializable
    {
        public CenturySkillSetRecord(ICenturySkillSet centurySkills)
        {
            Artillery = centurySkills.Artillery;
            Engineering = centurySkills.Engineering;
        }

        public CenturySkillSetRecord (SerializationInfo info, StreamingContext context)
        {
            // These keys must match those written in GetObjectData. A missing key makes GetInt32
            // throw SerializationException, so renaming one breaks loading of older data.
            Artillery = info.GetInt32("artillery");
            Engineering = info.GetInt32("engineering");
        }

        public int Artillery { get; private set; }
        public int Engineering { get; private set; }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("artillery", Artillery);
            info.AddValue("engineering", Engineering);
        }
    }
}
