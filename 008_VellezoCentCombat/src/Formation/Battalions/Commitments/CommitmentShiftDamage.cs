/*
 * Immutable result of a shift damage calculation, pairing the damage amount with whether the shift
 * crossed both disruptive thresholds.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments
{
    public struct CommitmentShiftDamage
    {
        private readonly int effective;
        private readonly bool isHighlyDisruptive;

        public CommitmentShiftDamage(int effective, bool isHighlyDisruptive)
        {
            this.effective = effective;
            this.isHighlyDisruptive = isHighlyDisruptive;
        }

        public int Effective => effective;
        public bool IsHighlyDisruptive => isHighlyDisruptive;
    }
}
