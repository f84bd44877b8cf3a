/*
 * Opens the inventory selection screen by instantiating its view prefab without a parent. The view
 * is returned as IInventorySelectionView, so callers work only through that interface. Editor
 * validation defers to the base opener.
 */
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Inventory.Selection
{
    public class SubViewOpenerInventorySelection : SubViewOpener, ISubViewOpenerInventorySelection
    {
        [SerializeField] private InventorySelectionView viewInventoryPrefab;
        
        
        public IInventorySelectionView OpenInventorySelection()
        {
            return Instantiate(viewInventoryPrefab);
        }


        #region Editor Only

        protected override void OnValidate()
        {
            base.OnValidate();
        }

        #endregion
    }
}
