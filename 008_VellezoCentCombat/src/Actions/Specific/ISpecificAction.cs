/*
 * Performs one concrete action and returns its IActionOutcome, which carries the outputs, the
 * depictor and the Apply step.
 */
using Vellezo.Cent.Combat.Actions.Outcome;

namespace Vellezo.Cent.Combat.Actions.Specific
{
    public interface ISpecificAction
    {
        IActionOutcome Act();
    }
}
