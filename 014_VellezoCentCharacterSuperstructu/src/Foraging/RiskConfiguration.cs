/*
 * One selectable risk level, adding to the base option the values that ForagingModel reads for
 * supplies and ambushes.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging {
    
    public class RiskConfiguration : ForagingSelectionElem, IRiskConfiguration {

        /// <summary>
        /// Multiplied into the turn's supplies together with the distance base and the disposition
        /// multiplier.
        /// </summary>
        [SerializeField] private float  suppliesMultiplier;
        
        /// <summary>
        /// The ambush roll probability starts from this before the distance and mission
        /// coefficients are applied.
        /// </summary>
        [Tooltip("The base probability of Ambush for this level of Safety")]
        [SerializeField] private float  ambushRisk;
        /// <summary>
        /// When set, AttemptAmbush still ticks an active cooldown but rolls anyway.
        /// </summary>
        [Tooltip("Whether this level of risk ignores Ambush cooldown")]
        [SerializeField] private bool   ignoreAmbushCooldown;
        [Tooltip("Whether this level of risk involves more dangerous Ambushes")]
        [SerializeField] private bool   isVeryDangerous;
        [Tooltip("Discontent change when using this Safety")]
        [SerializeField] private int    discontentVariation;
        
        

        public float    SuppliesMultiplier      => suppliesMultiplier;
        public float    AmbushRisk              => ambushRisk;
        public bool     IgnoreAmbushCooldown    => ignoreAmbushCooldown;
        public bool     IsVeryDangerous         => isVeryDangerous;
        public int      DiscontentVariation     => discontentVariation;



        private void OnValidate() {
        }

    }
    
}
