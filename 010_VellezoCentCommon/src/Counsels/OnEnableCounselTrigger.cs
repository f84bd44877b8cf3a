/*
 * Calls RequestCounsel on a counsel trigger component of the same game object each time the object
 * is enabled, after looking it up once in Awake.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Counsels
{
    [RequireComponent(typeof(ICounselTrigger))]
    public class OnEnableCounselTrigger : MonoBehaviour
    {
        private ICounselTrigger trigger;

        private void Awake()
        {
            trigger = GetComponent<ICounselTrigger>();
        }

        private void OnEnable()
        {
            trigger.RequestCounsel();
        }
    }
}
