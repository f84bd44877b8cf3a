/*
 * Eight possible results of a reach comparison, including denied and confined-space variants of
 * the inferior and superior cases.
 */
namespace Vellezo.Cent.Combat.Actions.Reach
{
    public enum ReachComparison
    {
        ConfinedPenalty,
        Inferior,
        InferiorDeniedTooClose,
        InferiorDeniedConfined,
        SuperiorDenied,
        SuperiorDeniedConfinedExempt,
        Superior,
        Equal
    }
}
