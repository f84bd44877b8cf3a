/*
 * Both operations do nothing, so battalion-wide impetus changes skip the formation leader.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    public class MoraleDistributorLeader : IMoraleDistributor
    {
        public void LoseImpetus(int loss)
        {
        }

        public void RestoreImpetus(int amountRestored)
        {
        }
    }
}
