/*
 * Integer score kept inside a fixed range; it raises ScoreChanged on every assignment.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    public class RangedScore
    {
        public event EventHandler<ValueChangeEventArgs<int>> ScoreChanged;

        public RangedScore(MinMaxInt allowedRange, int initialScore)
        {
            score = initialScore;
            scoreRange = allowedRange;
        }


        public int Score
        {
            get { return score; }
            set
            {
                int oldScore = score;
                score = Mathf.Clamp(value, this.scoreRange.Min, this.scoreRange.Max);
                // Arguments are the requested change, the change after clamping, and the new
                // score. With range 0 to 10, setting 15 at score 8 yields 7, 2 and 10. The event
                // fires even when the score stays the same.
                this.ScoreChanged?.Invoke(this, new ValueChangeEventArgs<int>(value - oldScore, score - oldScore, score));
            }
        }

        public int MinScoreAllowed { get { return this.scoreRange.Min; } }
        public int MaxScoreAllowed { get { return this.scoreRange.Max; } }


        private int score;
        private MinMaxInt scoreRange;
    }
}
