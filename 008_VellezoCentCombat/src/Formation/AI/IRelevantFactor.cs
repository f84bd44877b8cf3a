using Vellezo.Cent.Combat.Formation.Battalions;

namespace Vellezo.Cent.Combat.Formation.AI
{
    /// <summary>
    /// Interface that looks for the AI weigher for the Validation menu. In the "Actions" tab it will appear a part of a formula
    /// that shows how the weigher value is interpreted.
    /// If the weigher doesn't implement this interface, then it won't be shown in the Actions tab
    /// </summary>
    public interface IRelevantFactor
    {
        /// <summary>
        /// The method that will be shown in the Actions of the validation menu.
        /// It might return a weight removing unnecessary accesses to properties (subweights for example)
        /// </summary>
        /// <param name="performer">Main losing formation of the combat</param>
        /// <param name="opponent">Main winning formation of the combat</param>
        /// <returns>An int that applies a bonus/malus on the player's current weigher value</returns>
        int RelevantFactorValue(Battalion performer, Battalion opponent);
    }
}
