using Vellezo.Cent.Combat.Formation.Decorations;

namespace Vellezo.Cent.Combat.Formation.PostBattle
{
    /// <summary>
    /// Decoration catalogs offered after a battle, one for the player and one for the troop.
    /// </summary>
    public interface IPostBattleConfiguration
    {
        IBattleDecorationCatalog DecorationsAvailablePlayer { get; }
        IBattleDecorationCatalog DecorationsAvailableTroop { get; }
    }
}
