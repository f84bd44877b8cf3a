using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Inventory.Selection
{
    /// <summary>
    /// Sub-view opener that opens the inventory selection view.
    /// </summary>
    public interface ISubViewOpenerInventorySelection : ISubViewOpener
    {
        IInventorySelectionView OpenInventorySelection();
    }
}
