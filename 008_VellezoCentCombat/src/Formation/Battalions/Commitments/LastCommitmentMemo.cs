/*
 * Remembers the previously chosen commitment so the size of the next change can be measured.
 */
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments
{
    public class LastCommitmentMemo
    {

        private ICommitment lastCommitment;


        public LastCommitmentMemo()
        {
        }


        /// <summary>
        /// Returns the absolute level distance, so moving from level 1 to 4 or from 4 to 1 both
        /// give 3; with no previous commitment it returns 0.
        /// </summary>
        public int CalculateShift(ICommitment newCommitment)
        {
            if (lastCommitment == null)
            {
                return 0;
            }

            return Mathf.Abs(newCommitment.Level - LastCommitment.Level);
        }


        public ICommitment LastCommitment
        {
            get => lastCommitment;
            set => lastCommitment = value;
        }
    }
}
