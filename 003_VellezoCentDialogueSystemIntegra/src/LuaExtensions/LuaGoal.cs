/*
 * Lets a dialogue Lua script report that a goal was reached by calling GoalReached, which fires
 * the battle goal signal broadcaster. The function is registered on enable and removed on disable.
 */
using Vellezo.Cent.Common.Broadcasters;
using UnityEngine;
using PixelCrushers.DialogueSystem;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    public class LuaGoal : MonoBehaviour
    {
        [SerializeField]
        private SignalBroadcaster battleGoalReachedSignaller;

        private void OnEnable()
        {
            Lua.RegisterFunction("GoalReached", this, SymbolExtensions.GetMethodInfo(() => SignalGoalReached()));
        }

        private void OnDisable()
        {
            Lua.UnregisterFunction("GoalReached");
        }

        private void SignalGoalReached()
        {
            battleGoalReachedSignaller.OnSignal();
        }

        private void OnValidate()
        {
        }
    }
}
