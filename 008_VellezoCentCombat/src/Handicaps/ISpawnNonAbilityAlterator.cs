using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Handicaps
{
    /// <summary>
    /// Alters the non-ability stats of each character spawned into a combat.
    /// </summary>
    public interface ISpawnNonAbilityAlterator
    {
        void UndergoAlteration(Character spawnedCharacter);
    }
}
