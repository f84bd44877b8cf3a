using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.Combat.Formation.Goal;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Decorations
{
    /// <summary>
    /// Maps end-of-battle results to decorations.
    /// </summary>
    public interface IBattleDecorationCatalog
    {
        /// <summary>Return the decorations that were earned according to the supplied conditions</summary>
        /// <param name="valorGained">The valor total of the player</param>
        /// <param name="goalResult">The result of the battle goal</param>
        [PublicAPI]
        IReadOnlyCollection<Decoration> GetDecorationsEarned(int valorGained, BattleGoalResult goalResult);
    }
}
