/*
 * Executor that asks the combat to spawn one enemy when the incident fires.
 */
namespace Vellezo.Cent.Combat.Scripted
{
    public class IncidentExecutorSpawnEnemy : IncidentExecutorAbstract
    {
        public override void ExecuteIncident(IScriptedCombat combat)
        {
            combat.SpawnEnemy();
        }
    }
}
