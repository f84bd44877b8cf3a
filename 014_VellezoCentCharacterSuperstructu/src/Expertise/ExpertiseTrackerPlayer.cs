/*
 * Adds charisma, awareness and intellect counters, which the troop tracker lacks.
 * ExpertiseTrackerPlayerRecord saves these three and LoadTrackerPlayer restores them.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public class ExpertiseTrackerPlayer : ExpertiseTracker
    {
        private int charisma;

        private int awareness;

        private int intellect;

        /// <summary>
        /// The base constructor runs first and zeroes the shared counters; this one then zeroes the
        /// three extra ones.
        /// </summary>
        public ExpertiseTrackerPlayer()
        {
            charisma = 0;
            awareness = 0;
            intellect = 0;
        }

        public int Charisma
        {
            get
            {
                return charisma;
            }

            set
            {
                charisma = value;
            }
        }

        public int Awareness
        {
            get
            {
                return awareness;
            }

            set
            {
                awareness = value;
            }
        }

        public int Intellect
        {
            get
            {
                return intellect;
            }

            set
            {
                intellect = value;
            }
        }
    }
}
