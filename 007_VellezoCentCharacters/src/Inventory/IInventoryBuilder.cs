/*
 * Builds a CharInventory, either on its own or from supplied init data.
 */
namespace Vellezo.Cent.Characters.Inventory
{
    public interface IInventoryBuilder
    {
        CharInventory MakeInventory();
        CharInventory MakeInventory(IInventoryInitData overridingData);
    }
}
