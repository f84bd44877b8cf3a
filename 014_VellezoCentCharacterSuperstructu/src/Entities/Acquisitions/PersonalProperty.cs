/*
 * Tracks the player's slave count, freed-slave count and art collection value. AddSlave and
 * RemoveSlave also adjust morale stability and wage by the amounts in the injected modifier and
 * cost sets. The two changes are equal and opposite, so an add followed by a remove leaves both as
 * they were. The SlavesFreed and ArtCollectionValue setters raise SlaveFreed and ArtBought only
 * when the value goes up, and PlayerBroadcaster relays those events.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Levelable;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Acquisitions
{
    public class PersonalProperty
    {
        /// <summary>
        /// Starts with zero slaves, zero freed and no art; the five-argument form restores saved
        /// counts.
        /// </summary>
        public PersonalProperty(IStabilityModifierSet stabilityModifiers, IAdditionalCostSet additionalCosts) : this(stabilityModifiers, additionalCosts, 0, 0, 0)
        {
        }

        public PersonalProperty(IStabilityModifierSet stabilityModifiers, IAdditionalCostSet additionalCosts, int slaves, int slavesFreed, int artCollectionValue)
        {
            this.stabilityModifiers = stabilityModifiers;
            this.additionalCosts = additionalCosts;
            this.slaves = slaves;
            this.slavesFreed = slavesFreed;
            this.artCollectionValue = artCollectionValue;
        }

        private int slaves;
        private int slavesFreed;
        private int artCollectionValue;
        private IStabilityModifierSet stabilityModifiers;
        private IAdditionalCostSet additionalCosts;

        public event EventHandler SlaveFreed;
        public event EventHandler ArtBought;

        public int Slaves
        {
            get => slaves;
        }
        public int SlavesFreed
        {
            get => slavesFreed;
            set
            {
                int oldValue = slavesFreed;
                slavesFreed = value;

                // Fires only on an increase. Setting 5 over 3 raises SlaveFreed once, while 3 over
                // 5 or 5 over 5 raises nothing. A single set that raises the count by several
                // still raises just one event.
                if (slavesFreed > oldValue)
                    SlaveFreed?.Invoke(this, EventArgs.Empty);
            }
        }
        public int ArtCollectionValue
        {
            get => artCollectionValue;
            set
            {
                int oldValue = artCollectionValue;
                artCollectionValue = value;

                if (artCollectionValue > oldValue)
                    ArtBought?.Invoke(this, EventArgs.Empty);
            }
        }

        public void AddSlave(Stability moraleStability, Wage wage)
        {
            // Only slaves changes here; SlavesFreed is left alone.
            slaves++;

            // Both entries use the Slaves id with the per-slave amount. RemoveSlave passes the
            // negated amounts under the same ids.
            moraleStability.Modify(stabilityModifiers.Slaves.Id, stabilityModifiers.Slaves.Modifier);
            wage.ModifyAdditionalCost(additionalCosts.Slaves.Id, additionalCosts.Slaves.Cost);
        }

        public void RemoveSlave(Stability moraleStability, Wage wage)
        {
            slaves--;

            moraleStability.Modify(stabilityModifiers.Slaves.Id, -stabilityModifiers.Slaves.Modifier);
            wage.ModifyAdditionalCost(additionalCosts.Slaves.Id, -additionalCosts.Slaves.Cost);
        }
    }
}
