using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.Combat.Formation.Goal;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Decorations
{
    /// <summary>
    /// Decorations that can be won in a battle, each with the valor and goal it asks for.
    /// </summary>
    public class BattleDecorationCatalog : ScriptableObject, IBattleDecorationCatalog
    {
        [SerializeField]
        private List<BattleDecorationRequirement> decorations;

        /// <summary>
        /// Every decoration whose valor requirement is met, and whose goal, if it asks for one, was
        /// reached.
        /// </summary>
        public IReadOnlyCollection<Decoration> GetDecorationsEarned(int valorGained, BattleGoalResult goalResult)
        {
            return decorations
                .Where(d => valorGained >= d.ValorRequirement && (!d.IsGoalRequired || goalResult.MinimumReached))
                .Select(d => d.Decoration)
                .ToList();
        }

        private void OnValidate()
        {
        }
    }

    /// <summary>
    /// One decoration of a catalog and what it takes to win it.
    /// </summary>
    [Serializable]
    public class BattleDecorationRequirement
    {
        [SerializeField]
        private Decoration decoration;
        [SerializeField, Tooltip("The valor that must be gained in the battle")]
        private int valorRequirement;
        [SerializeField, Tooltip("Whether the minimum goal of the battle must be reached")]
        private bool isGoalRequired;

        public Decoration Decoration => decoration;
        public int ValorRequirement => valorRequirement;
        public bool IsGoalRequired => isGoalRequired;
    }
}
