/*
 * Exposes this object's Transform as a container and can empty it. ClearContainer destroys each
 * child's GameObject, detaches the children, then raises Cleared.
 */
using UnityEngine;
using System;

namespace Vellezo.Cent.Common.UnityExtentions {
    [RequireComponent(typeof(Transform))]
    public class ContainerTransform : MonoBehaviour
    {
        public event EventHandler Cleared;

        private Transform container;
		public Transform Transform => container;

		public void ClearContainer()
		{
            // ClearContainer may run before Awake, so the Transform is resolved on first use.
            SetContainerIfNull();
            foreach(Transform t in container)
            {
                Destroy(t.gameObject);
            }

            // Destroy takes effect later in the frame. Detaching makes the container empty
            // immediately for Cleared handlers.
            this.transform.DetachChildren();
            Cleared?.Invoke(this, null);
        }

        #region UnityEvents

        private void Awake()
        {
            SetContainerIfNull();
        }

        private void SetContainerIfNull()
        {
            if (container == null)
            {
                container = GetComponent<Transform>();
            }
        }

		#endregion
	}
}
