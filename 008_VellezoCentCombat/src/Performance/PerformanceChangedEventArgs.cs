/*
 * Describes one side of a score change: the fighter whose score moved, the enemy it is held
 * against, the readable score afterwards, and the readable score difference.
 */
using Vellezo.Cent.Combat.Fighters;
using System;

namespace Vellezo.Cent.Combat.Performance
{
    public class PerformanceChangedEventArgs : EventArgs
    {
        public PerformanceChangedEventArgs(IFighter fighter, IFighter enemy, int readableScore, int readableVariation)
        {
            Fighter = fighter;
            Enemy = enemy;
            ReadableScore = readableScore;
            ReadableVariation = readableVariation;
        }

        public IFighter Fighter { get; private set; }

        public IFighter Enemy { get; private set; }

        public int ReadableScore { get; private set; }

        /// <summary>
        /// Difference between the truncated scores before and after, which can be 0 for a small raw
        /// change.
        /// </summary>
        public int ReadableVariation { get; private set; }
    }
}
