/*
 * Holds the single integer threshold for century size collapse.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public interface ICenturySizeCollapsingConfiguration
    {
        int CollapseThreshold { get; }
    }

}
