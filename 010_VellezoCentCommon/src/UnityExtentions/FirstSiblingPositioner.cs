/*
 * Moves this object to the first position among its siblings once, at Start.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.UnityExtentions {
	public class FirstSiblingPositioner : MonoBehaviour
	{
        private void Start()
        {
            this.transform.SetAsFirstSibling();
        }
    }
}
