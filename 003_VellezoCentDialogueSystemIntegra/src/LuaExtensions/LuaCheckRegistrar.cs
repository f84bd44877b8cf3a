/*
 * Registers one Lua function, SuccessArtillery, while enabled. Each call increments
 * SuccessesFullArtillery on the global variables wrapper, and disabling the component unregisters
 * the function.
 */
using System.Reflection;
using Vellezo.Cent.GlobalVars;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions {
    public class LuaCheckRegistrar : MonoBehaviour {
        [SerializeField] private GlobalVarsWrapper globalVarsWrapper;
        
        private void OnEnable() {
            Lua.RegisterFunction("SuccessArtillery", this, SymbolExtensions.GetMethodInfo(() => 
                RegisterSuccessArtillery()));
        }

        private void OnDisable() {
            Lua.UnregisterFunction("SuccessArtillery");
        }

        private void RegisterSuccessArtillery() {
            globalVarsWrapper.SuccessesFullArtillery++;
        }

        private void OnValidate() {
        }
    }
}
