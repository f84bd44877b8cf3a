/*
 * Serializable, inspector-edited privilege group shared by a list of centurion ranks. It holds an
 * administration bonus, a stress reduction and a slave cap, all exposed read-only. HasId says
 * whether a rank id belongs to the group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Privileges
{
    [Serializable]
    public class RankPrivilege
    {
        [SerializeField] private List<CenturionRank> ranks;

        [SerializeField, Tooltip("Bonus to Administration for each turn")]
        private int administrationBonus;

        [SerializeField, Tooltip("Stress reduction for each turn in which Share Hardships is not used")]
        private int stressReduction;

        [SerializeField, Tooltip("Maximum amount of slaves that can be owned")]
        private int maxSlaves;

        public IReadOnlyCollection<CenturionRank> Ranks => ranks;
        public int AdministrationBonus => administrationBonus;
        public int StressReduction => stressReduction;
        public int MaxSlaves => maxSlaves;

        public bool HasId(string rankId)
        {
            // Matches on exact string equality of Id; an empty ranks list gives false.
            return ranks.Any(r => r.Id == rankId);
        }
    }
}
