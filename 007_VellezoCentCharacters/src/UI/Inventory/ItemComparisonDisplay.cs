using System;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Characters.UI.Inventory
{
    /// <summary>
    /// Component of a view unitarily comparing two Items
    /// </summary>
    public class ItemComparisonDisplay : MonoBehaviour, IFadeoutDestroyable
    {
        //displays for the two items
        [SerializeField] private ItemDetailsDisplay viewingDisplay = default;
        [SerializeField] private ItemDetailsDisplay comparedDisplay = default;

        //close button to freeze and close this display
        [SerializeField] private Button btnClose = default;


        /// <summary>
        /// Fills both sides of the comparison. When the comparison is not valid, the game object is
        /// scheduled for destruction.
        /// </summary>
        public void DisplayComparison(ItemComparison comparison)
        {
            if (!comparison.IsValid)
                Destroy(gameObject);

            // Viewing and Compared go to their own fixed displays, so their order decides which
            // side each item appears on.
            viewingDisplay.Publish(comparison.Viewing);
            comparedDisplay.Publish(comparison.Compared);
        }

        
        // -- Events part -- 

        public event EventHandler DestroyRequested;

        /// <summary>
        /// Implements IFadeoutDestroyable by destroying the whole game object, not just this
        /// component.
        /// </summary>
        public void Destroy() => Destroy(gameObject);

        private void Awake()
        {
            // The close button does not destroy the view itself. It raises DestroyRequested and
            // leaves the removal to whoever listens.
            btnClose.onClick.AddListener(Close);
        }

        private void Close()
        {
            DestroyRequested?.Invoke(this, null);
        }
    }
}
