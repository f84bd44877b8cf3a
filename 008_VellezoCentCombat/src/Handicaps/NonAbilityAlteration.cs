/*
 * A mutable holder for four integer adjustments to a spawned character: health damage, morale
 * change, and short- and long-term fatigue. It has no logic of its own.
 */
namespace Vellezo.Cent.Combat.Handicaps
{
    public class NonAbilityAlteration
    {
        private int healthDamage;
        private int moraleAlteration;
        private int additionalFatigue;
        private int additionalLongTermFatigue;

        public int HealthDamage { get => healthDamage; set => healthDamage = value; }
        public int MoraleAlteration { get => moraleAlteration; set => moraleAlteration = value; }
        public int AdditionalFatigue { get => additionalFatigue; set => additionalFatigue = value; }
        public int AdditionalLongTermFatigue { get => additionalLongTermFatigue; set => additionalLongTermFatigue = value; }
    }
}
