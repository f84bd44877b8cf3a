/*
 * One serialized row of a progression table: a level and the points needed to leave it. Rows
 * compare by level only, which lets Max pick the highest row.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Levelable
{
    [Serializable]
    public class ProgressionTableLevel : IComparable<ProgressionTableLevel>
    {
        [SerializeField]
        private int level;

        [SerializeField]
        private int pointsToNextLevel;

        public int Level
        {
            get
            {
                return level;
            }
        }

        public int PointsToNextLevel
        {
            get
            {
                return pointsToNextLevel;
            }
        }

        public int CompareTo(ProgressionTableLevel other)
        {
            return Level.CompareTo(other.Level);
        }
    }
}
