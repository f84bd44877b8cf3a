using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using UnityEngine;

namespace Vellezo.Cent.Achievements.Steam
{
    /// <summary>
    /// Holds the inspector references needed to build an AchievementListener for this storefront.
    /// </summary>
    public class ListenerFactorySteam : MonoBehaviour
    {
        #region variables
        [SerializeField]
        private AchievementBroadcaster broadcaster;
        [SerializeField]
        private AchievementApplierSteam applier;
        [SerializeField]
        private AchievementConfiguration settings;

        // Required for Player rank Achievements 
        [SerializeField]
        private EntityAccessor entityAccessor;
        #endregion

        #region event handlers
        /// <summary>
        /// The listener is not kept: the broadcaster's subscriptions keep it alive.
        /// </summary>
        private void Awake()
        {
            new AchievementListener(broadcaster, applier, settings, entityAccessor);
        }

        private void OnValidate()
        {
        }
        #endregion
    }
}
