/*
 * Condition that always allows, leaving only the round check to gate the incident.
 */
namespace Vellezo.Cent.Combat.Scripted
{
    public class IncidentConditionTrue : IncidentConditionAbstract
    {
        public override bool IsAllowed(IScriptedCombat combat)
        {
            return true;
        }
    }
}
