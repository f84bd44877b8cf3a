/*
 * Holds the turn passage and the turn enforcer together so callers can reach both through one
 * object; it adds no behaviour of its own.
 */
namespace Vellezo.Cent.Camp.Turns
{
    public class TurnManager
    {
        private readonly TurnPassage turnPassage;
        private readonly TurnEnforcer turnEnforcer;



        public TurnManager(TurnPassage turnPassage, TurnEnforcer turnEnforcer)
        {
            this.turnPassage = turnPassage;
            this.turnEnforcer = turnEnforcer;
        }


        public TurnPassage TurnPassage{ get{ return turnPassage; } }
        public TurnEnforcer TurnEnforcer { get{ return turnEnforcer; } }
    }
}
