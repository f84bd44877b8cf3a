/*
 * Accumulates, for one fighter against one opponent, a raw float score, the total health
 * percentage damage dealt, and whether any of that damage was fatal. Readers use ReadableScore, an
 * integer cut toward zero, instead of the raw float.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Performance
{
    public class IndividualPerformance
    {
        private readonly IFighter fighter;
        private readonly IFighter opponent;

        private float score;
        private float healthPercentageDamage;
        private bool isKilled;

        public IndividualPerformance(IFighter fighter, IFighter opponent)
        {
            this.fighter = fighter;
            this.opponent = opponent;
            score = healthPercentageDamage = 0;
            isKilled = false;
        }

        /// <summary>
        /// Negative scores use AccurateCeil and the rest use AccurateFloor, so both signs round
        /// toward zero. For example, -2.7 reads as -2 and 2.7 reads as 2.
        /// </summary>
        public int ReadableScore
        {
            get
            {
                if (score < 0)
                {
                    return MathHelper.AccurateCeil(score);
                }
                else
                {
                    return MathHelper.AccurateFloor(score);
                }
            }
        }

        public float HealthPercentageDamage => healthPercentageDamage;

        public IFighter Fighter => fighter;

        public IFighter Opponent => opponent;

        public long FighterId => fighter.Id;

        public long OpponentId => opponent.Id;

        public bool IsKilled => isKilled;

        public void AddScore(float scoreVariation)
        {
            score += scoreVariation;
        }

        /// <summary>
        /// The killed flag only ever turns on. A later non-fatal hit does not clear it.
        /// </summary>
        public void AddHealthPercentageDamage(float damageVariation, bool isFatal)
        {
            healthPercentageDamage += damageVariation;
            if (isFatal)
            {
                isKilled = true;
            }
        }
    }
}
