/*
 * Result of a reinforcement attempt. None is this enum's default value.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public enum ReinforcementOutcome
    {
        None,
        Reinforced,
        Denied
    }
}
