/*
 * Adds short-term fatigue to one character each time the battalion distributes a fatigue
 * increment, reducing the base part when the character is not in the first line. A one-turn
 * exemption flag skips exactly one distribution.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using Vellezo.Cent.Characters.NonAbilities;

    public class FatigueDistributor
    {
        private bool isExemptThisTurn;
        private IFightingLinesConfiguration settings;
        private IFirstLineArbiter firstLineArbiter;
        private Fatigue characterFatigue;

        public FatigueDistributor(
            IFightingLinesConfiguration settings,
            IFirstLineArbiter firstLineArbiter,
            Fatigue characterFatigue)
        {
            this.settings = settings;
            this.firstLineArbiter = firstLineArbiter;
            this.characterFatigue = characterFatigue;
            this.isExemptThisTurn = false;
        }

        public void ExemptFatigueForCurrentTurn()
        {
            this.isExemptThisTurn = true;
        }

        public void DistributeFatigueIncrement(int increment, int supplement)
        {
            // The exemption is consumed by the next distribution and cleared, so it never carries
            // into a later call; brief rest ignores it.
            if (this.isExemptThisTurn)
            {
                this.isExemptThisTurn = false;
                return;
            }

            // Only the base increment is reduced behind the first line; the supplement is always
            // added in full. Example: increment 6, supplement 1, divisor 2 give 7 in the first
            // line and 4 behind it.
            var fatigueIncrement = this.firstLineArbiter.IsFirstLine()
                ?
                    increment + supplement
                :
                    increment / this.settings.RearLinesFatigueDivisor + supplement;

            this.characterFatigue.ModifyShortTermFatigue(fatigueIncrement);
        }

        public void DistributeBriefRest()
        {
            this.characterFatigue.ApplyBriefRest();
        }
    }
}
