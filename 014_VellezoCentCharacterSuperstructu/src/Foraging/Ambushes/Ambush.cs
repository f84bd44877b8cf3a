/*
 * Describes one ambush as an editor asset: two flags for when it may occur and the narration it
 * plays. ForagingModel.LaunchAmbush starts the Narration of whatever AmbushSelector returns for
 * the current turn selection.
 */
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace  Vellezo.Cent.CharacterSuperstructure.Foraging.Ambushes {

    /// <summary>
    /// Lets designers create instances from the Unity Create menu.
    /// </summary>
    [CreateAssetMenu(fileName = "Ambush", menuName = "Cent/Foraging/Ambush")]
    public class Ambush : ScriptableObject {

        [Tooltip("Whether the Ambush requires the maximum risk selection to be triggered")]
        [SerializeField] private bool           isVeryDangerous;
        [Tooltip("If true, the Ambush can only happen when the Centurion is present")]
        [SerializeField] private bool           isCenturionRequired;
        
        [Space]
        [SerializeField] private NarrationAbstract  narration;
        
        //getters
        public bool IsVeryDangerous => isVeryDangerous;
        public bool IsCenturionRequired => isCenturionRequired;
        public NarrationAbstract Narration => narration;

        private void OnValidate() {
        }
        
    }
    
}
