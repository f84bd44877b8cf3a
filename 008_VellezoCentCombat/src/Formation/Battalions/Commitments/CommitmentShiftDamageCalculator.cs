/*
 * Turns a commitment change into cohesiveness damage and a clash modifier, using the limits in
 * ICommitmentShiftConfiguration and the previous commitment held in LastCommitmentMemo.
 */
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments
{
    public class CommitmentShiftDamageCalculator
    {

        private ICommitmentShiftConfiguration settings;


        public CommitmentShiftDamageCalculator(ICommitmentShiftConfiguration settings)
        {
            this.settings = settings;
        }

        public CommitmentShiftDamage Calculate(LastCommitmentMemo lastMemo, ICommitment newCommitment)
        {
            int shift = lastMemo.CalculateShift(newCommitment);

            // A shift at or under MaxShift costs nothing. Above it, the whole shift is multiplied:
            // MaxShift 1, ShiftDamage 2 and a shift of 3 give 6.
            if (shift <= settings.MaxShift)
            {
                return new CommitmentShiftDamage(0, false);
            }

            int shiftDamage = shift * settings.ShiftDamage;

            bool isDisruptive = IsDisruptive(lastMemo, newCommitment);

            return new CommitmentShiftDamage(shiftDamage, isDisruptive);
        }


        /// <summary>
        /// After the same MaxShift gate, the leader's intellect minus 50 is divided by
        /// IntellectMitigation, truncating toward zero, and subtracted from the penalty; the result
        /// is then negated. Shift 3, penalty 2, mitigation 10 and intellect 75 give -(6 - 2) = -4;
        /// intellect 35 gives -(6 + 1) = -7.
        /// </summary>
        public int ClashModifier(int disruptiveShift, int leaderIntellect)
        {
            if (disruptiveShift <= settings.MaxShift)
            {
                return 0;
            }

            int penalty = disruptiveShift * settings.DisruptiveClashPenalty;
            int reduction = (leaderIntellect - 50) / settings.IntellectMitigation;

            return -(penalty - reduction);
        }


        /// <summary>
        /// Disruptive means jumping from above the upper threshold to below the lower one, in
        /// either direction.
        /// </summary>
        public bool IsDisruptive(ICommitment lastCommitment, ICommitment newCommitment)
        {
            return (settings.IsAboveDisruptive(lastCommitment.Level) && settings.IsBelowDisruptive(newCommitment.Level))
                || (settings.IsAboveDisruptive(newCommitment.Level) && settings.IsBelowDisruptive(lastCommitment.Level));
        }

        public bool IsDisruptive(LastCommitmentMemo lastMemo, ICommitment newCommitment)
        {
            // With no previous commitment there is nothing to shift from, so the change is never
            // disruptive.
            if (lastMemo.LastCommitment == null)
            {
                return false;
            }

            return IsDisruptive(lastMemo.LastCommitment, newCommitment);
        }

    }

}
