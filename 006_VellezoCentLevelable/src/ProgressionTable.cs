/*
 * Unity asset that lists per-level XP requirements. MaxLevel and MinLevel are the highest and
 * lowest listed levels.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Levelable
{
    [CreateAssetMenu(fileName = "Progression Table", menuName = "Cent/Levelable/ProgressionTable")]
    public class ProgressionTable : ScriptableObject, IProgressionTable
    {
        [SerializeField]
        private List<ProgressionTableLevel> levels;

        public int GetXpForLevel(int level)
        {
            // Takes the highest listed entry at or below the level, so levels between entries
            // reuse the last lower one. For example, with 1→100 and 5→300, level 3 gives 100.
            return levels.Where(l => l.Level <= level).Max().PointsToNextLevel;
        }

        public int MaxLevel => levels.Max(l => l.Level);

        public int MinLevel => levels.Min(l => l.Level);
    }
}
