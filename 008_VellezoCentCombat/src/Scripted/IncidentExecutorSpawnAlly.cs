/*
 * Executor that asks the combat to spawn one ally when the incident fires.
 */
namespace Vellezo.Cent.Combat.Scripted
{
    public class IncidentExecutorSpawnAlly : IncidentExecutorAbstract
    {
        public override void ExecuteIncident(IScriptedCombat combat)
        {
            combat.SpawnAlly();
        }
    }
}
