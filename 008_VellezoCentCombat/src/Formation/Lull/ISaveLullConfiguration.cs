/*
 * Holds a single integer period setting for saving at lulls.
 */
namespace Vellezo.Cent.Combat.Formation.Lull
{
    public interface ISaveLullConfiguration
    {
        int SaveLullsPeriod { get; }
    }
}
