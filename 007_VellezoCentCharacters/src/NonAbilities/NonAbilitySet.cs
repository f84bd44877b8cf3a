/*
 * Groups the Morale, IHealth, Stance and Fatigue objects that NonAbilityStatFactory builds for one
 * character.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
    public class NonAbilitySet
    {
        Morale morale;
        IHealth health;
        Stance stance;
        Fatigue fatigue;

        public NonAbilitySet(Morale morale, IHealth health, Stance stance, Fatigue fatigue)
        {
            this.Morale = morale;
            this.Health = health;
            this.Stance = stance;
            this.Fatigue = fatigue;
        }

        /// <summary>
        /// The setters are private and used only by the constructor, so the set always points to
        /// the same four objects.
        /// </summary>
        public Morale Morale { get => morale; private set => morale = value; }
        public IHealth Health { get => health; private set => health = value; }
        public Stance Stance { get => stance; private set => stance = value; }
        public Fatigue Fatigue { get => fatigue; private set => fatigue = value; }
    }
}
