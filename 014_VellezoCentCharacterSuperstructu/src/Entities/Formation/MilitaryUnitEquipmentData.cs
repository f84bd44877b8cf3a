/*
 * Wraps the typical inventory that MilitaryUnitInitializerFactory builds and fills. MilitaryUnit
 * uses it both for equipment penalties and for its UnitInventory.
 */
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class MilitaryUnitEquipmentData
    {
        private readonly CharInventory typicalInventory;

        public MilitaryUnitEquipmentData(CharInventory typicalInventory)
        {
            this.typicalInventory = typicalInventory;
        }

        public CharInventory TypicalInventory => this.typicalInventory;
    }
}
