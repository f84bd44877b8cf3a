using Vellezo.Cent.Common.General;

using PixelCrushers.DialogueSystem;


using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Executors
{
    [CreateAssetMenu(fileName = "Script Executor", menuName = "Cent/Dialogue/Lua Script Executor")]
    public class ScriptExecutorLua : ScriptExecutorAbstract
    {
        [SerializeField, TextArea(4, 30), Tooltip("The Lua instructions to execute")]
        private string instructions;

        public override void Execute()
        {
            Lua.Run(instructions, false, true);
        }

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (string.IsNullOrWhiteSpace(instructions))
                Debug.LogWarning("The Lua instructions to execute are not filled in.");
#endif
        }
    }
}
