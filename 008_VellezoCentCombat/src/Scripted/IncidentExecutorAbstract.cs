/*
 * Base for incident actions, run once round and condition match.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Scripted
{
    public abstract class IncidentExecutorAbstract : ScriptableObject
    {
        public abstract void ExecuteIncident(IScriptedCombat combat);
    }
}
