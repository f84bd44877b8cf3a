/*
 * Holds a battalion's Determination as a non-negative integer and raises DeterminationChanged on
 * every write, whether from the initial formula, a reset to maximum or a relative change.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using System;
    using UnityEngine;

    public class Determination
    {
        private int currentDetermination;
        private IDeterminationConfiguration settings;

        public event EventHandler<int> DeterminationChanged;

        public Determination(int morale, int bravery, int depthBonus, int highGround, IDeterminationConfiguration settings)
        {
            // Settings must be stored first, because the maximum formula reads
            // HighGroundMultiplier.
            this.settings = settings;
            this.SetDeterminationToMax(morale, bravery, depthBonus, highGround);
        }

        public int CurrentDetermination
        {
            get
            {
                return this.currentDetermination;
            }

            set
            {
                // The reported variation uses the requested value, not the clamped one: from 3,
                // setting -2 stores 0 but reports -5.
                var variation = value - this.currentDetermination;

                this.currentDetermination = Mathf.Max(0, value);
                this.DeterminationChanged?.Invoke(this, variation);
            }
        }

        public void SetDeterminationToMax(int morale, int bravery, int depthBonus, int highGround)
        {
            // Example: morale 10, bravery 8, depth bonus 2 and high ground 1 with multiplier 3
            // give 23.
            this.CurrentDetermination =
                morale + bravery + depthBonus + highGround * this.settings.HighGroundMultiplier;
        }

        public void AlterDetermination(int variation)
        {
            this.CurrentDetermination += variation;
        }
    }
}
