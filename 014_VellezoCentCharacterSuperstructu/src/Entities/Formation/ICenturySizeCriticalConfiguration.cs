/*
 * Groups the two critical century-size settings: the collapsing settings and the reinforcement
 * settings.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public interface ICenturySizeCriticalConfiguration
    {
        ICenturySizeCollapsingConfiguration CollapsingSettings { get; }
        IReinforcementConfiguration ReinforcementSettings { get; }
    }

}
