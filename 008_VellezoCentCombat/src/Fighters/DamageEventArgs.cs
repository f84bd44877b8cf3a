using System;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Fighters
{
    /// <summary>
    /// <para>Represents arguments for a damage event involving a particular source of damage and a resulting amount
    /// of damage.</para>
    /// </summary>
    public class DamageEventArgs<T> : EventArgs
    {
        /// <summary>
        /// IsFatal defaults to false, and stance-loss events never set it.
        /// </summary>
        public DamageEventArgs(IFighter attacker, IFighter victim, T damage, bool isFatal = false)
        {
            Attacker = attacker;
            Victim = victim;
            Damage = damage;
            IsFatal = isFatal;
        }

        /// <summary>
        /// Gets the fighter who was the attacker.
        /// </summary>
        public IFighter Attacker { get; private set; }

        /// <summary>
        /// Gets the fighter who was the victim.
        /// </summary>
        public IFighter Victim { get; private set; }

        /// <summary>
        /// Gets the source of the damage.
        /// </summary>
        public T Damage { get; private set; }

        /// <summary>
        /// Gets if the damage was fatal or not.
        /// </summary>
        public bool IsFatal { get; private set; }
    }
}
