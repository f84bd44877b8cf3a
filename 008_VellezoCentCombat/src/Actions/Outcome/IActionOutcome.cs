/*
 * Returned by ISpecificAction.Act, it bundles the action's full output, its post-apply output and
 * the depictor that shows it, plus an Apply call that enacts it.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Consequences;
using Vellezo.Cent.Combat.Actions.Outcome.Depictors;
using Vellezo.Cent.Combat.Actions.Outcome.Output;

namespace Vellezo.Cent.Combat.Actions.Outcome
{
    public interface IActionOutcome
    {
        ActionFullOutput FullOutput { get; }
        IPostApplyOutput PostApplyOutput { get; }
        IOutcomeDepictor Depictor { get; }
        void Apply();
    }
}
