/*
 * A Unity ScriptableObject asset holding the formation kill settings as serialized private fields,
 * exposed read-only through IFormationKillConfiguration. FormationKillCalculator subtracts both
 * difficulties, divides attribute differences by the divisor, and uses the damage values as
 * formation damage on successful threat and kill rolls. A fresh asset starts with every value at
 * 0.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual {
    public class FormationKillConfiguration : ScriptableObject, IFormationKillConfiguration {
        [SerializeField] private int baseThreatDifficulty;
        [SerializeField] private int baseKillDifficulty;
        [SerializeField] [Space(10)] [Tooltip("Used to obtain the modifier based on the Attribute values")]
        private int attributesDivisor;

        [SerializeField] private int formationDamagePerThreat;
        [SerializeField] private int formationDamagePerKill;

        [SerializeField]
        [Tooltip("Determination damage for the ko of a leader or another important officer like the signifer")]
        private int determinationDamageOfficerKo;

        public int BaseThreatDifficulty {
            get { return baseThreatDifficulty; }
        }

        public int BaseKillDifficulty {
            get { return baseKillDifficulty; }
        }

        /// <summary>
        /// Used as a divisor in FormationKillCalculator, so it must be set to a nonzero value in
        /// the asset.
        /// </summary>
        public int AttributesDivisor {
            get { return attributesDivisor; }
        }

        public int FormationDamagePerThreat {
            get { return formationDamagePerThreat; }
        }

        public int FormationDamagePerKill {
            get { return formationDamagePerKill; }
        }

        public int DeterminationDamageOfficerKo {
            get { return determinationDamageOfficerKo; }
        }

        private void OnValidate() {
        }
    }
}
