/*
 * Archived wealth panel: equipment from a CharInventory, money as an int, slaves split into in
 * service and freed, and the art collection's overall value.
 */
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public interface IArchivedWealthView
    {
        void DisplayEquipment(CharInventory inventory);

        void DisplayMoney(int amount);

        void DisplaySlaves(int inService, int freed);

        void DisplayArtCollection(int overallValue);
    }
}
