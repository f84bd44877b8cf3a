namespace Vellezo.Cent.CharacterSuperstructure.Inventory.Selection
{
    /// <summary>
    /// Controller of an inventory selection view, as the camp and operation hold it.
    /// </summary>
    public interface IInventorySelectionController
    {
    }
}
