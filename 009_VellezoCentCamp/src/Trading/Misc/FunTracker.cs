/*
 * Holds one int counter and two flags, starting at zero and false, each freely readable and
 * settable through a public property. FunTrackerRecord copies all three values for saving.
 */
namespace Vellezo.Cent.Camp.Trading.Misc
{
    public class FunTracker
    {

        private int usesPlayer;
        private bool hasUsedTurnPlayer;
        private bool hasUsedCampTroop;

        public FunTracker()
        {
            // These assignments give the same starting values the fields would get by default.
            usesPlayer = 0; 
            hasUsedTurnPlayer = false;
            hasUsedCampTroop = false;
        }

        public int UsesPlayer
        {
            get { return usesPlayer; }
            set { usesPlayer = value; }
        }

        public bool HasUsedTurnPlayer
        {
            get { return hasUsedTurnPlayer; }
            set { hasUsedTurnPlayer = value; }
        }

        public bool HasUsedCampTroop
        {
            get { return hasUsedCampTroop; }
            set { hasUsedCampTroop = value; }
        }

    }
}
