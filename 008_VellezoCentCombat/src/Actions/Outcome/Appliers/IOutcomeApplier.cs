/*
 * Applies an outcome through one parameterless Apply call.
 */
namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public interface IOutcomeApplier
    {
        void Apply();
    }
}
