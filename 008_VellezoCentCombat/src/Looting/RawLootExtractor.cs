/*
 * Builds a raw loot collection from a combat performance. Each pair marked IsKilled whose fighter
 * is still alive and is either the player or a century person gives that fighter the opponent's
 * inventory.
 */
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Performance;

namespace Vellezo.Cent.Combat.Looting
{
    public class RawLootExtractor
    {
        private EntityAccessor entityAccessor;

        public RawLootExtractor(EntityAccessor entityAccessor)
        {
            this.entityAccessor = entityAccessor;
        }

        public RawLootCollection Extract(CombatPerformance performance)
        {
            RawLootCollection rawLootCollection = new RawLootCollection();

            // The filter runs lazily while the loop enumerates it.
            var filteredInfo = performance.PerformancePairs.Where(ip => IsProperLoot(ip));

            foreach (IndividualPerformance ip in filteredInfo)
            {
                rawLootCollection.AddLoot(ip.Fighter.Character, ip.Opponent.Character.Inventory);
            }

            return rawLootCollection;
        }

        private bool IsProperLoot(IndividualPerformance performance)
        {
            // A pair is rejected unless it is marked killed and the fighter is alive; a fighter
            // who died earns nothing.
            if (!performance.IsKilled || !performance.Fighter.Character.NonAbilityStats.Health.IsAlive)
            {
                return false;
            }
            Character c = performance.Fighter.Character;

            // Only the player or a century person can loot; any other fighter's kills are dropped.
            return entityAccessor.GetPlayerAccessor().IsPlayer(c)
                || entityAccessor.GetCenturyAccessor().GetCenturyPeople().IsCenturyPerson(c);
        }
    }
}
