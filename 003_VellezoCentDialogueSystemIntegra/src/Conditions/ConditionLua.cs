using Vellezo.Cent.Common.General;

using PixelCrushers;
using PixelCrushers.DialogueSystem;

using UnityEngine;

using System.Text.RegularExpressions;

namespace Vellezo.Cent.DialogueSystemIntegration.Conditions
{
    [CreateAssetMenu(fileName = "Condition", menuName = "Cent/Dialogue/Lua Condition")]
    public class ConditionLua : ConditionAbstract
    {
        [SerializeField, TextArea(3, 30), Tooltip("Lua code to evaluate for the condition to be true")]
        private string luaCondition;

        public override bool IsSatisfied()
        {
            var code = Regex.IsMatch(luaCondition ?? string.Empty, @"\breturn\b") ? luaCondition : "return " + luaCondition;
            return Lua.Run(code).AsBool;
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
