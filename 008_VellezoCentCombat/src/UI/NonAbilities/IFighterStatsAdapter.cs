using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.Combat.UI.NonAbilities
{
    /// <summary>
    /// Shows a fighter's non-ability stats and follows their changes while loaded.
    /// </summary>
    public interface IFighterStatsAdapter
    {
        void LoadNonAbilities(NonAbilitySet nonAbilities);
        void UnloadNonAbilities();
    }
}
