/*
 * Scores intimidation as effective charisma plus the inventory's total splendor, minus 50;
 * charisma 40 with splendor 20 gives 10.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Characters.Inventory.Utilities;
namespace Vellezo.Cent.Combat.AI.Factors
{
    public class RelevantFactorIntimidate : IRelevantFactor
    {
        public int RelevantFactorValue(IFighter performer)
        {
            int splendor =
                SplendorInventory.TotalSplendor(performer.Character.Inventory);

            return performer.Character.EffectiveAttributes.Charisma + splendor - 50;
        }
    }
}
