/*
 * Holds a battalion's current commitment, the default it can be reset to, and a per-turn
 * disruptive shift value that callers read and write freely.
 */
using System;

namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments
{

    public class CommitmentTracker
    {

        private ICommitment commitment;
        private ICommitment defaultCommitment;
        private int turnDisruptiveShift;


        public event EventHandler CommitmentChanged;

        public CommitmentTracker(ICommitment defaultCommitment)
        {
            this.defaultCommitment = defaultCommitment;
            this.commitment = defaultCommitment;
            this.turnDisruptiveShift = 0;
        }

        /// <summary>
        /// Writes the field directly, so unlike the Commitment setter it raises no
        /// CommitmentChanged.
        /// </summary>
        public void SetToDefault()
        {
            commitment = defaultCommitment;
        }

        public ICommitment Commitment
        {
            get => commitment;
            set 
            { 
                commitment = value;
                // Raised on every set, even when the same commitment is assigned again; the event
                // args are null.
                CommitmentChanged?.Invoke(this, null);
            }
        }

        public int TurnDisruptiveShift {
            get => turnDisruptiveShift;
            set => turnDisruptiveShift = value;
        }

    }
}
