/*
 * Implements the spawn alteration interface with no effect, leaving every spawned character
 * unchanged.
 */
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Handicaps
{
    public class SpawnNonAbilityAlteratorNull : ISpawnNonAbilityAlterator
    {
        public void UndergoAlteration(Character spawnedCharacter)
        {
            // no alteration needed here
        }
    }
}
