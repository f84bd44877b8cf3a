/*
 * Unity asset that gathers the AI's setup: factories for attitudes, actions and opponent
 * selection, an aggressiveness source and normalization settings. Its getters do not cache
 * anything. Aggressiveness and both normalization values are read from the referenced objects on
 * every access.
 */
using Vellezo.Cent.Combat.AI.Conducts;
using Vellezo.Cent.Combat.AI.Factories;
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Combat.AI
{
    [CreateAssetMenu(fileName = "AI Init Settings", menuName = "Cent/Combat/AI/Init Settings")]
    public class AIInitData : ScriptableObject, IAIInitData
    {
        [SerializeField] private AIAttitudeFactory attitudeFactory;

        [SerializeField] private AIActionFactory actionsFactory;

        [SerializeField] private AIOpponentSelectionFactory opponentSelectionFactory;

        [SerializeField] private AggressivenessBase aggressivenessContainer;
        
        [Header("Normalization")]
        [SerializeField] private NormalizationConfiguration normalizationSettings;


        // Getters
        public IAIAttitudeFactory AttitudeFactory => attitudeFactory;


        public IAIActionFactory ActionsFactory => actionsFactory;


        public AIOpponentSelectionFactory OpponentSelectionFactory => opponentSelectionFactory;

        /// <summary>
        /// This calls into the container on each read, so a container left unassigned in the
        /// inspector makes this getter fail when it is accessed.
        /// </summary>
        public int Aggressiveness => aggressivenessContainer.GetAggressiveness();
        
        public float NormalizeTo => normalizationSettings.NormalizeTo;
        
        public float DiscardThreshold => normalizationSettings.DiscardThreshold;
        

        private void OnValidate()
        {
        }
    }
}
