/*
 * Hooks dependent input listeners to one serialized exclusive listener, either a single given
 * dependent or every dependent found on a GameObject and its children.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Common.Input
{
    public class ConnectorInputListener : MonoBehaviour
    {
        [SerializeField, Tooltip("The Input Listener to which the input Dependent Input Listeners must hook")]
        private InputListenerExclusive principalListener;

        public void ConnectToListener(GameObject gameObject)
        {
            // This overload includes the GameObject itself but skips inactive children; when none
            // are found the loop simply does nothing.
            IEnumerable<InputListenerDependent> l = gameObject.GetComponentsInChildren<InputListenerDependent>();
            foreach (InputListenerDependent listener in l)
            {
                listener.HookToListener(principalListener);
            }
        }

        public void ConnectToListener(InputListenerDependent dependentListener)
        {
            dependentListener.HookToListener(principalListener);
        }

        private void OnValidate()
        {
        }
    }
}
