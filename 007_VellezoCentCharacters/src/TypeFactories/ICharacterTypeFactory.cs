/*
 * Supplies a character type's body as a property and, for each call with an inventory, makes that
 * inventory's equipment penalty applier and bypass difficulty calculator.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.EqPenalties;

namespace Vellezo.Cent.Characters.TypeFactories
{
    public interface ICharacterTypeFactory
    {
        IBody Body { get; }

        IEqPenaltyApplier MakeEqPenaltyApplier(CharInventory inventory);

        IBypassDifficultyCalculator MakeCoverCalculator(CharInventory inventory);
    }
}
