using Vellezo.Cent.Characters;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    /// <summary>
    /// Spreads stat changes to every tracked teammate.
    /// </summary>
    public interface IStatChangeDistribution
    {
        /// <summary>Distribute fatigue increment notifying all tracked teammates</summary>
        /// <param name="increment"></param>
        /// <param name="supplement">added times the process is repeated (total is 1 + supplement)</param>
        [PublicAPI]
        void DistributeFatigueIncrement(int increment, int supplement);
        
        /// <summary>Distribute a resting time notifying all tracked teammates</summary>
        [PublicAPI]
        void DistributeBriefRest();
        
        /// <summary>Distribute an impetus restoration notifying all tracked teammates</summary>
        /// <param name="amountRestored"></param>
        [PublicAPI]
        void DistributeImpetusRestore(int amountRestored);
        
        /// <summary>Distribute an impetus loss notifying all tracked teammates</summary>
        /// <param name="loss"></param>
        [PublicAPI]
        void DistributeImpetusLoss(int loss);
        
        /// <summary>Quit the individual list to get its fatigue increment separated from the rest for one turn</summary>
        /// <param name="idCharacter">The id of the person to prevent fatigue from</param>
        [PublicAPI]
        void ExemptFatigueThisTurn(long idCharacter);
    }
}
