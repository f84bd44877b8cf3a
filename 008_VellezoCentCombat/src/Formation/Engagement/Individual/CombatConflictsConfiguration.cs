/*
 * Holds designer-set values for individual conflicts in a Unity ScriptableObject asset, exposed
 * through ICombatConflictsConfiguration. CombatConflictsSelector reads CombatToConflictsRatio when
 * rolling how many conflicts happen and MaxCombats to cap them. The four signifer values sit under
 * their own inspector header. Only the last three signifer values have setters, so code can change
 * them on the loaded asset at runtime, while the other values are read-only from code.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual {
    public class CombatConflictsConfiguration : ScriptableObject, ICombatConflictsConfiguration {
        /// <summary>
        /// CombatConflictsSelector.Amount divides by this value, so a higher ratio lowers the odds
        /// of each attempt. The Range attribute keeps it at 1 or more, but only when it is edited
        /// in the inspector.
        /// </summary>
        [SerializeField, Tooltip("Ratio of individual combats to individual conflicts for each fighter present in the first line")] 
        [Range(1, 100)] 
        private int combatToConflictsRatio;
        
        /// <summary>
        /// This value has no Range. It caps the total, the pivot's forced conflict included,
        /// whenever rolled conflicts are added to that total.
        /// </summary>
        [SerializeField, Tooltip("The maximum number of individual fights allowed in the same turn")]
        private int maxCombats;
        [SerializeField, Tooltip("Max duration of individual combats erupting from formation combat"), Range(1, 20)] 
        private int roundsDuration;

        [Header("Signifer")]
        [SerializeField, Tooltip("Ratio of the signifer taking part in individual combats compared to other legionaries, when he is not directly exposed in the first line"), Range(1, 10)]
        private int signiferToLegionariesRatio;
        [SerializeField, Tooltip("If the value calculated for the Signifer is at least equal to this requirement, it won't be scared")]
        private int signiferSafetyRequirement;
        [SerializeField, Tooltip("If below the requirement, the signifer must pass a roll vs this difficulty to avoid being too scared to fight")]
        private int signiferScaredDifficulty;
        [SerializeField, Tooltip("If too scared to fight, the signifer will lose this amount of Valor")]
        private int signiferScaredValorLoss;

        public int CombatToConflictsRatio { get { return combatToConflictsRatio; } }

        public int MaxCombats { get { return maxCombats; } }

        public int RoundsDuration { get { return roundsDuration; } }

        public int SigniferToLegionariesRatio { get { return signiferToLegionariesRatio; } }
        /// <summary>
        /// This setter and the two below it are the only setters in the class.
        /// </summary>
        public int SigniferSafetyRequirement {
            get { return signiferSafetyRequirement; }
            set { signiferSafetyRequirement = value; }
        }
        public int SigniferScaredDifficulty {
            get { return signiferScaredDifficulty; }
            set { signiferScaredDifficulty = value; }
        }
        public int SigniferScaredValorLoss {
            get { return signiferScaredValorLoss; }
            set { signiferScaredValorLoss = value; }
        }

        private void OnValidate() {
        }
    }
}
