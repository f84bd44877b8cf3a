using Vellezo.Cent.Common.General;

using PixelCrushers;
using PixelCrushers.DialogueSystem;

using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Conditions
{
    [CreateAssetMenu(fileName = "Condition", menuName = "Cent/Dialogue/Lua Condition")]
    public class ConditionLua : ConditionAbstract
    {
        [SerializeField, TextArea(3, 30), Tooltip("Lua code to evaluate for the condition to be true")]
        private string luaCondition;

        public override bool IsSatisfied()
        {
            return Lua.Run(luaCondition).AsBool;
        }

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (string.IsNullOrWhiteSpace(luaCondition))
                Debug.LogWarning("Lua command not setup");
#endif
        }
    }
}
