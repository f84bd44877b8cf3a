/*
 * Base for components that react to save and load requests from the shared PersistenceInvoker set
 * in the inspector.
 */
using UnityEngine;

using Vellezo.Cent.Common.Persistence;

namespace Vellezo.Cent.Persistence
{
    public abstract class PersistenceListener : MonoBehaviour
    {
        [SerializeField]
        protected PersistenceInvoker invoker;

        protected virtual void OnValidate()
        {
        }
    }
}
