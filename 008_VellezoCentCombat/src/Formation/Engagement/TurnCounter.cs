/*
 * Counts the turns within a round against a limit of two, starting from zero.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class TurnCounter
    {
        private int turn;
        private const int MAX_TURN = 2;

        public TurnCounter()
        {
            Reset();
        }
        
        public void IncrementTurn()
        {
            turn++;
        }
        
        public bool IsSecondTurn()
        {
            return turn == MAX_TURN;
        }
        
        /// <summary>
        /// After Reset and two increments, both checks are true. A third increment makes
        /// IsSecondTurn false while IsRoundOver stays true.
        /// </summary>
        public bool IsRoundOver()
        {
            return turn >= MAX_TURN;
        }

        public void Reset()
        {
            turn = 0;
        }
    }
}
