/*
 * Editor settings for individual finds, read by IndividualFindPerformer. They cover the attribute
 * thresholds a character must meet, a difficulty and weights for the dice check, the supplies a
 * success adds, and activation chances per role.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging {

    public class IndividualFindConfiguration : ScriptableObject, IIndividualFindConfiguration {

        /// <summary>
        /// A character whose effective Intellect or Awareness is below these is skipped without
        /// rolling.
        /// </summary>
        [SerializeField] private int    reqIntellect;
        [SerializeField] private int    reqAwareness;
        
        [Space]
        [SerializeField] private int    difficulty;
        [Tooltip("Weight of Intellect in the difficulty check")]
        [SerializeField] private int    weightIntellect;
        [Tooltip("Weight of Awareness in the difficulty check")]
        [SerializeField] private int    weightAwareness;
        
        [Space]
        [Tooltip("Supplies added for each individual special find")]
        [SerializeField] private int    suppliesFound;

        /// <summary>
        /// The chance chosen here is multiplied by the disposition's
        /// IndividualCheckActivationMultiplier before rolling; the principalis chance also applies
        /// to the centurion.
        /// </summary>
        [Space]
        [Tooltip("Probability that a check for an individual special find is activated for each principalis")]
        [Range(0f, 1f)]
        [SerializeField] private float  checkActivationProbabilityPrincipalis;
        [Tooltip("Probability that a check for an individual special find is activated for each notable individual")]
        [Range(0f, 1f)]
        [SerializeField] private float  checkActivationProbabilityNotable;
        
        
        //getters
        public int      ReqIntellect                            => reqIntellect;
        public int      ReqAwareness                            => reqAwareness;
        public int      Difficulty                              => difficulty;
        public int      WeightIntellect                         => weightIntellect;
        public int      WeightAwareness                         => weightAwareness;
        public int      SuppliesFound                           => suppliesFound;
        public float    CheckActivationProbabilityPrincipalis   => checkActivationProbabilityPrincipalis;
        public float    CheckActivationProbabilityNotable       => checkActivationProbabilityNotable;

        private void OnValidate() {
        }
    }
    
}
