/*
 * Puts an inventory's equipment aside, restores it later, or clears what is held.
 */
namespace Vellezo.Cent.Characters.Inventory
{
    public interface IAsideEquipment
    {
        void ClearAll();
        void PutAside(CharInventory inv);
        void Restore(CharInventory inv);
    }
}
