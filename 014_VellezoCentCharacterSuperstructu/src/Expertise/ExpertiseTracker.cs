/*
 * Mutable counters for five shared abilities plus a pool of unspent expertise. Subclasses add
 * abilities, record classes copy these values for saving, and ExpertiseDataLoader writes them
 * back. The setters accept any int without checks.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public class ExpertiseTracker
    {
        private int sword;

        private int shield;

        private int javelin;

        private int discipline;

        private int bravery;

        /// <summary>
        /// Not set in the constructor, but like every int field it starts at zero.
        /// </summary>
        private int unspent;

        /// <summary>
        /// The explicit zeroing repeats the field defaults, so a new tracker holds zero in every
        /// counter.
        /// </summary>
        public ExpertiseTracker()
        {
            sword = 0;
            shield = 0;
            javelin = 0;
            discipline = 0;
            bravery = 0;
        }

        public int Sword
        {
            get
            {
                return sword;
            }

            set
            {
                sword = value;
            }
        }

        public int Shield
        {
            get
            {
                return shield;
            }

            set
            {
                shield = value;
            }
        }

        public int Javelin
        {
            get
            {
                return javelin;
            }

            set
            {
                javelin = value;
            }
        }

        public int Discipline
        {
            get
            {
                return discipline;
            }

            set
            {
                discipline = value;
            }
        }

        public int Bravery
        {
            get
            {
                return bravery;
            }

            set
            {
                bravery = value;
            }
        }

        public int Unspent
        {
            get
            {
                return unspent;
            }

            set
            {
                unspent = value;
            }
        }
    }
}
