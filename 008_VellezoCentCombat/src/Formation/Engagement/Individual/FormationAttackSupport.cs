/*
 * Holds the support a formation gives an attacker as four integer parts: a base advantage fixed at
 * construction and three settable adjustments that start at 0.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement.Individual {
    public class FormationAttackSupport {
        private readonly int baseAdvantage;
        private int furtherAdvantage;
        private int ownImbalance;
        private int opponentImbalance;

        public FormationAttackSupport(int baseAdvantage) {
            this.baseAdvantage = baseAdvantage;
        }


        public int BaseAdvantage {
            get { return baseAdvantage; }
        }

        /// <summary>
        /// The parts are summed as stored, so their signs come from whoever fills them. For
        /// example, base 4, further 2, own 0 and opponent -3 give a total of 3.
        /// </summary>
        public int Total {
            get { return baseAdvantage + furtherAdvantage + OwnImbalance + OpponentImbalance; }
        }

        public int FurtherAdvantage {
            get { return furtherAdvantage; }
            set { furtherAdvantage = value; }
        }

        public int OwnImbalance {
            get { return ownImbalance; }
            set { ownImbalance = value; }
        }

        public int OpponentImbalance {
            get { return opponentImbalance; }
            set { opponentImbalance = value; }
        }
    }
}
