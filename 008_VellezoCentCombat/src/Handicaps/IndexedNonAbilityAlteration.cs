/*
 * Pairs a spawn index with a private copy of a non-ability alteration, used to choose which
 * spawned character gets which handicap.
 */
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Handicaps
{
    public class IndexedNonAbilityAlteration
    {
        private int spawnIndex;
        private NonAbilityAlteration alterations;

        public IndexedNonAbilityAlteration(int spawnIndex, NonAbilityAlteration alterations)
        {
            this.spawnIndex = spawnIndex;
            // The four values are copied into a new instance, so later changes to the passed
            // object do not reach this one.
            this.alterations = new NonAbilityAlteration();
            this.alterations.HealthDamage = alterations.HealthDamage;
            this.alterations.MoraleAlteration = alterations.MoraleAlteration;
            this.alterations.AdditionalFatigue = alterations.AdditionalFatigue;
            this.alterations.AdditionalLongTermFatigue = alterations.AdditionalLongTermFatigue;
        }

        public int SpawnIndex { get => spawnIndex; }
        public NonAbilityAlteration Alterations { get => alterations; }
    }
}
