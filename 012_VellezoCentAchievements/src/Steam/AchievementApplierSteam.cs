using UnityEngine;

namespace Vellezo.Cent.Achievements.Steam
{
    /// <summary>
    /// Storefront applier component assigned to the factory in the inspector.
    /// </summary>
    public class AchievementApplierSteam : MonoBehaviour
    {
    }
}
