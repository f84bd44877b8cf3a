/*
 * Depicts only the result stage of an action, in one call.
 */
namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public interface IResultDepictor
    {
        void DepictResult();
    }
}
