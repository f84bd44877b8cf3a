using Vellezo.Cent.Common.UnityExtentions;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Implementation of the scrollbar of a scroll view to work with dynamic elements
    /// (dynamically added via spawns, prefabs, etc)
    /// </summary>
    public class ScrollableContainer : MonoBehaviour
    {
        [SerializeField, Tooltip("The scrollbar controlled by this component")]
        private Scrollbar scrollbar;
        [SerializeField, Tooltip("The container wrapped by this component")]
        private ContainerTransform container;

        private void Awake()
        {
            container.Cleared += Container_Cleared;
        }

        private void OnDestroy()
        {
            if(container != null)
            {
                // The container can already be destroyed when this object is torn down, hence the
                // check.
                container.Cleared -= Container_Cleared;
            }
        }

        private void Container_Cleared(object sender, EventArgs e)
        {
            // A value of 1 is the top for a bottom-to-top scrollbar, so clearing returns to the
            // start.
            scrollbar.value = 1.0f;
        }

        private void OnValidate()
        {
        }
    }
}
