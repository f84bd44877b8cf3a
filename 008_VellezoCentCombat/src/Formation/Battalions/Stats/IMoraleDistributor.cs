/*
 * Restores or removes impetus by an integer amount through two separate methods.
 */
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    public interface IMoraleDistributor
    {
        [UsedImplicitly] void RestoreImpetus(int amountRestored);
        void LoseImpetus(int loss);
    }
}
