/*
 * Executor that changes nothing, for incidents that only show their alert.
 */
namespace Vellezo.Cent.Combat.Scripted
{
    public class IncidentExecutorNull : IncidentExecutorAbstract
    {
        public override void ExecuteIncident(IScriptedCombat combat)
        {
            // Nothing
        }
    }
}
