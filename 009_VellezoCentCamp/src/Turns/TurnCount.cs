/*
 * Tracks the 1-based current turn against the number of configured CampTurns, which is fixed at
 * construction, and raises LimitReached once the count passes that maximum.
 */
using System.Collections.Generic;
using System.Linq;
using System;

using TurnForest = System.Collections.Generic.IReadOnlyCollection<Vellezo.Cent.Camp.Turns.CampTurn>;


namespace Vellezo.Cent.Camp.Turns
{
    public class TurnCount
    {
        private TurnForest turns;
        private int current;
        private int maxTurns;


        public event EventHandler LimitReached;



        public TurnCount(TurnForest turns)
        {
            this.turns = turns;
            maxTurns = turns.Count;
            current = 1;
        }

        public bool IsCompleted { get { return current > maxTurns; } }

        public int CurrentNumber
        { 
            get{ return current; }
            // The event fires on every assignment above the maximum, not just the first, and
            // passes null as its arguments.
            set
            {
                current = value;

                if(current > maxTurns)
                {
                    if(LimitReached != null)
                    {
                        LimitReached(this, null);
                    }                    
                }
            }
        }

        /// <summary>
        /// Valid only while not completed; once current exceeds maxTurns, ElementAt reads past the
        /// end and throws.
        /// </summary>
        public CampTurn CurrentTurn { get { return turns.ElementAt(CurrentNumber - 1); } }

        public int MaxTurns { get { return maxTurns; } }




        public void IncrementTurn()
        {
            CurrentNumber++;
        }

        /// <summary>
        /// True for the last n turns: with 10 turns and n = 3, turn 8 gives 11 &gt; 10, but turn 7
        /// gives 10, which is not.
        /// </summary>
        public bool IsLastNTurns(int n)
        {
            return CurrentNumber + n > MaxTurns;
        }
    }
}
