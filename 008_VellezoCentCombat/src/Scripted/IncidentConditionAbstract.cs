/*
 * Base for gates; CombatScriptedIncident executes only when IsAllowed returns true.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Scripted
{
    public abstract class IncidentConditionAbstract : ScriptableObject
    {
        public abstract bool IsAllowed(IScriptedCombat combat);
    }
}
