/*
 * Holds a century number and a player number, set once in the constructor and read back through
 * properties.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class GrievingLoss
    {
        private readonly int century;
        private readonly int player;

        public GrievingLoss(int century, int player)
        {
            this.century = century;
            this.player = player;
        }

        public int Century => this.century;

        public int Player => this.player;
    }
}
