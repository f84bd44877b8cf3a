/*
 * Commitment shift settings: an intellect mitigation, a maximum shift, shift damage, a disruptive
 * clash penalty and two level checks.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments
{
    public interface ICommitmentShiftConfiguration
    {
        int IntellectMitigation { get; }
        int MaxShift { get; }
        int ShiftDamage { get; }
        int DisruptiveClashPenalty { get; }
        
        /// <summary>
        /// Both checks take a commitment level, so the disruptive boundary stays inside the
        /// implementer rather than being exposed as a number.
        /// </summary>
        bool IsAboveDisruptive(int level);
        bool IsBelowDisruptive(int level);
    }
}
