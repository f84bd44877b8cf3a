namespace Vellezo.Cent.Camp.Training.Retroactive
{
    public static class RetroSkillDeclinerHelper
    {
        /// <summary>
        /// Returns how many expertise steps remain at a given turn: it starts at the full expertise
        /// and loses one step every totalTurns / centuryExpertise turns, never going below zero.
        /// </summary>
        public static int GetPotentialReduction(int centuryExpertise, int turn, int totalTurns)
        {
            // Zero expertise returns early, so the division below never divides by zero.
            if (centuryExpertise == 0)
                return 0;
            //at a turn X, we calculate the number of education steps that happened compared to its base level
            var potentialReduction = centuryExpertise;
            // Integer division. Example: totalTurns 10 and expertise 3 give a divisor of 3, so
            // turns 0-2 return 3, turns 3-5 return 2, turns 6-8 return 1 and turn 9 returns 0. If
            // totalTurns is smaller than the expertise, the divisor is 0 and the loop runs until
            // it clamps to zero on the first pass.
            var turnDivisor = totalTurns / centuryExpertise;
            var stepCheck = turnDivisor;
            while (turn >= stepCheck)
            {
                potentialReduction--;
                if (potentialReduction <= 0)
                {
                    potentialReduction = 0;
                    break;
                }
                stepCheck += turnDivisor;
            }
            return potentialReduction;
        }
    }
}
