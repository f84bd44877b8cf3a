/*
 * Applies handicaps to characters as they spawn. It counts spawns from 1 and uses the alteration
 * whose SpawnIndex equals that count, falling back to the entry with index 0. When neither exists,
 * the character is left unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Handicaps
{
    public class SpawnNonAbilityAlterator : ISpawnNonAbilityAlterator
    {
        /// <summary>
        /// Spawns seen so far; it keeps growing for the life of this alterator.
        /// </summary>
        private int spawned;
        private IReadOnlyCollection<IndexedNonAbilityAlteration> indexedSpawnAlterations;
        private IndexedNonAbilityAlteration defaultSpawnAlteration;

        public SpawnNonAbilityAlterator(IReadOnlyCollection<IndexedNonAbilityAlteration> indexedSpawnAlterations)
        {
            this.indexedSpawnAlterations = indexedSpawnAlterations;
            // Index 0 is never matched by the spawn count, which starts at 1, so it serves only as
            // the default.
            this.defaultSpawnAlteration = indexedSpawnAlterations.FirstOrDefault(i => i.SpawnIndex == 0);
            spawned = 0;
        }

        public void UndergoAlteration(Character spawnedCharacter)
        {
            // The counter goes up first, so the first spawn looks up index 1. With entries at 0
            // and 2, spawn 1 gets the default, spawn 2 gets entry 2 and spawn 3 gets the default
            // again. If two entries share an index, FirstOrDefault takes the first.
            spawned++;
            IndexedNonAbilityAlteration alteration = indexedSpawnAlterations.FirstOrDefault(i => i.SpawnIndex == spawned);
            if (alteration != null)
            {
                ApplyAlteration(spawnedCharacter, alteration.Alterations);
            } else if (defaultSpawnAlteration != null)
            {
                ApplyAlteration(spawnedCharacter, defaultSpawnAlteration.Alterations);
            }
        }

        private void ApplyAlteration(Character character, NonAbilityAlteration alterations)
        {
            // Health damage and both fatigues are applied only when positive. Morale is applied
            // when nonzero, so it can go up or down. Zero values are skipped.
            if (alterations.HealthDamage > 0)
            {
                character.NonAbilityStats.Health.NonFatalDamage(alterations.HealthDamage);
            }
            if (alterations.MoraleAlteration != 0)
            {
                character.NonAbilityStats.Morale.Impetus += alterations.MoraleAlteration;
            }
            if (alterations.AdditionalFatigue > 0)
            {
                character.NonAbilityStats.Fatigue.ModifyShortTermFatigue(alterations.AdditionalFatigue);
            }
            if (alterations.AdditionalLongTermFatigue > 0)
            {
                character.NonAbilityStats.Fatigue.ModifyLongTermFatigue(alterations.AdditionalLongTermFatigue);
            }
        }
    }
}
