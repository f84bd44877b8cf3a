/*
 * Lets dialogue Lua call BackToContext, which tells the GameContextOverseer that the conversation
 * has ended. The report is deferred by one frame through a coroutine, so it runs after the current
 * Lua call has returned rather than inside it.
 */
using System.Collections;
using Vellezo.Cent.DialogueSystemIntegration.Management;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions {
    public class LuaContext : MonoBehaviour {
        [SerializeField] private GameContextOverseer contextOverseer;
        
        private void OnEnable() {
            Lua.RegisterFunction("BackToContext", this, SymbolExtensions.GetMethodInfo(() =>
                BackToContext()));
        }

        private void OnDisable() {
            Lua.UnregisterFunction("BackToContext");
        }

        private void BackToContext() {
            StartCoroutine(DelayedBackToContext());
        }

        private IEnumerator DelayedBackToContext() {
            yield return null;
            contextOverseer.RegisterConversationEnd();
        }

        private void OnValidate() {
        }
    }
}
