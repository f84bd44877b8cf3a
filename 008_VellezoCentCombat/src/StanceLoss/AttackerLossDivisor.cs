/*
 * Counts the conditions that shrink the Stance loss an attacker takes for a failed attack: a base
 * of 1 plus one for each flag that is set, so Divisor ranges from 1 to 4.
 */
namespace Vellezo.Cent.Combat.StanceLoss
{
    public class AttackerLossDivisor
    {
        private bool superiorStance;
        private bool easyAttack;
        private bool veryEasyAttack;


        public AttackerLossDivisor()
        {
            superiorStance = false;
            easyAttack = false;
            veryEasyAttack = false;
        }


        public bool SuperiorStance
        {
            get { return superiorStance; }
            set { superiorStance = value; }
        }

        public bool EasyAttack
        {
            get { return easyAttack; }
            set { easyAttack = value; }
        }

        public bool VeryEasyAttack
        {
            get { return veryEasyAttack; }
            set { veryEasyAttack = value; }
        }


        /// <summary>
        /// Example: superior stance and easy attack set, very easy attack not set, gives 1 + 1 + 1
        /// = 3; all flags false gives 1.
        /// </summary>
        public int Divisor
        {
            get
            {
                int res = 1;

                if (superiorStance) { res++; }
                if (easyAttack) { res++; }
                if (veryEasyAttack) { res++; }


                return res;
            }
        }
    }
}
