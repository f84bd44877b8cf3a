/*
 * Unity asset holding the tables PerformanceResultCalculator reads. It holds positive and negative
 * consequence tiers and the neutral consequence, plus the valor rating settings, kill damage and
 * the two formation valor reduction values. The order of the tier lists in the asset does not
 * matter, because Consequence sorts them by ScoreRequirement. The neutral consequence serves both
 * a zero score and any score that reaches no tier, so it needs to be set.
 */
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    public class PerformanceResultConfiguration : ScriptableObject, IPerformanceResultConfiguration
    {
        [SerializeField] private List<PerformanceResultConsequence> positiveConsequences;
        [SerializeField] private List<PerformanceResultConsequence> negativeConsequences;
        /// <summary>
        /// Also returned as the fallback when no positive or negative tier applies.
        /// </summary>
        [SerializeField] private PerformanceResultConsequence neutralConsequence;

        [Space(10)]
        [SerializeField] private ValorCombatConfiguration valorSettings;

        [Space(10)]
        [SerializeField] private FormationKillConfiguration formationKillSettings;
        [SerializeField]
        [Tooltip("Basic percentage reduction of Valor gained during formation combat")]
        private int formationBasicValorReduction;
        [SerializeField]
        [Tooltip("This value * (Formation Attack Modifier - Opponent's Front Defense) is used to modify the basic percentage reduction of Valor gained during formation combat")]
        private int formationBenefitValorReduction;

        public IReadOnlyCollection<PerformanceResultConsequence> PositiveConsequences => positiveConsequences;

        public IReadOnlyCollection<PerformanceResultConsequence> NegativeConsequences => negativeConsequences;

        public PerformanceResultConsequence NeutralConsequence => neutralConsequence;

        public IValorCombatConfiguration ValorSettings => valorSettings;

        /// <summary>
        /// Read through the nested kill settings, so that object must be assigned in the asset.
        /// </summary>
        public int FormationDamagePerKill => formationKillSettings.FormationDamagePerKill;

        public int FormationBasicValorReduction => formationBasicValorReduction;

        public int FormationBenefitValorReduction => formationBenefitValorReduction;

        private void OnValidate() { }
    }
}
