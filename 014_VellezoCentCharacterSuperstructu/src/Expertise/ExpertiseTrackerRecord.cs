/*
 * Abstract serializable snapshot of the counters shared by all trackers. Subclasses pass either a
 * live tracker or SerializationInfo to one of its two constructors, and may save extra fields by
 * overriding GetObjectData. This class does not declare ISerializable itself. Its virtual
 * GetObjectData is what satisfies that interface in the subclasses that declare it.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    [Serializable]
    public abstract class ExpertiseTrackerRecord
    {
        private int sword;

        private int shield;

        private int javelin;

        private int discipline;

        private int bravery;

        private int unspent;

        /// <summary>
        /// Copies the values at construction, so later changes to the tracker do not show up in the
        /// record.
        /// </summary>
        protected ExpertiseTrackerRecord(ExpertiseTracker tracker)
        {
            sword = tracker.Sword;
            shield = tracker.Shield;
            javelin = tracker.Javelin;
            discipline = tracker.Discipline;
            bravery = tracker.Bravery;
            unspent = tracker.Unspent;
        }

        /// <summary>
        /// Only subclass constructors can call it because the class is abstract. It reads the six
        /// keys that GetObjectData writes.
        /// </summary>
        public ExpertiseTrackerRecord(SerializationInfo info, StreamingContext context)
        {
            sword = info.GetInt32("sword");
            shield = info.GetInt32("shield");
            javelin = info.GetInt32("javelin");
            discipline = info.GetInt32("discipline");
            bravery = info.GetInt32("bravery");
            unspent = info.GetInt32("unspent");
        }

        public int Sword
        {
            get
            {
                return sword;
            }
        }

        public int Shield
        {
            get
            {
                return shield;
            }
        }

        public int Javelin
        {
            get
            {
                return javelin;
            }
        }

        public int Discipline
        {
            get
            {
                return discipline;
            }
        }

        public int Bravery
        {
            get
            {
                return bravery;
            }
        }

        public int Unspent
        {
            get
            {
                return unspent;
            }
        }

        /// <summary>
        /// The key strings here must match those in the deserialization constructor exactly.
        /// Renaming one on either side stops previously saved data from loading.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("sword", sword);
            info.AddValue("shield", shield);
            info.AddValue("javelin", javelin);
            info.AddValue("discipline", discipline);
            info.AddValue("bravery", bravery);
            info.AddValue("unspent", unspent);
        }
    }
}
