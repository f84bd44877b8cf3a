/*
 * Gives TutorialLauncher a serializable component through which it fetches the ITutorialTrigger on
 * the same GameObject, looked up again on each call.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using UnityEngine;

    [RequireComponent(typeof(ITutorialTrigger))]
    [DisallowMultipleComponent]
    public class TutorialTriggerWrapper : MonoBehaviour
    {
        public ITutorialTrigger GetTrigger()
        {
            return GetComponent<ITutorialTrigger>();
        }
    }
}
