/*
 * Outcome of an opposed dice check, in which the active side's roll plus a modifier is compared
 * against the antagonist's roll. The modified total is computed once in the constructor, and
 * success and margin are derived from it on each access.
 */
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.Common.Rng
{
    public class RollResult
    {
        private readonly DiceRoll activeRoll;
        private readonly DiceRoll antagonistRoll;
        private readonly int modifier;
        private int totalActiveRoll;

        public RollResult(DiceRoll activeRoll, DiceRoll antagonistRoll, int modifier)
        {
            this.activeRoll = activeRoll;
            this.antagonistRoll = antagonistRoll;
            this.modifier = modifier;
            // For example, an active total of 60 with modifier -5 gives 55.
            totalActiveRoll = activeRoll.Total + modifier;
        }

        public bool IsSuccessful
        {
            get
            {
                // Only strictly greater wins, so a tie is a failure: 55 against 55 fails.
                return totalActiveRoll > AntagonistRoll.Total;
            }
        }

        public int SuccessMargin
        {
            get
            {
                // The margin is negative on failure, so 55 against 70 gives -15; the modifier is
                // already included.
                return totalActiveRoll - antagonistRoll.Total;
            }
        }

        public DiceRoll ActiveRoll
        {
            get
            {
                return activeRoll;
            }
        }

        public DiceRoll AntagonistRoll
        {
            get
            {
                return antagonistRoll;
            }
        }

        public int Modifier
        {
            get
            {
                return modifier;
            }
        }

        public int TotalActiveRoll
        {
            get
            {
                return totalActiveRoll;
            }
        }
    }
}
