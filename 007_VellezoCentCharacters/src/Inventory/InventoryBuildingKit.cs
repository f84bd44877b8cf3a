using Vellezo.Cent.Items;
using UnityEngine;

namespace Vellezo.Cent.Characters.Inventory
{
    /// <summary>
    /// Public container to group together the parts needed to build an inventory
    /// </summary>
    public class InventoryBuildingKit : ScriptableObject
    {
        [SerializeField]
        private InventoryFactory inventoryFactory;
        [SerializeField]
        private ItemFactory itemFactory;
        /// <summary>
        /// Exposes the serialized factories through their interfaces.
        /// </summary>
        public IInventoryFactory InventoryFactory { get => inventoryFactory; }
        public IItemFactory ItemFactory { get => itemFactory; }

    }
}
