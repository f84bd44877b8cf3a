/*
 * Mutable holder for a character's current Specialization, with no validation on assignment.
 */
namespace Vellezo.Cent.Camp.Training
{
    public class CharacterSpecialization
    {
        private Specialization                  current;



        public Specialization Current
        {
            get{ return current; }
            set { current = value; }
        }
    }
}
