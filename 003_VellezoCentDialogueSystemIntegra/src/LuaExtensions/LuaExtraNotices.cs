/*
 * Lets dialogue Lua scripts queue three fixed notices about rest and hunger. Each registered Lua
 * function reads its text from the serialized notice set. AddNotice passes that text through the
 * output composer, and the result goes into the notice buffer as a post notice. The functions
 * exist in Lua only while this component is enabled, because OnDisable unregisters them by the
 * same names.
 */
using Vellezo.Cent.DialogueSystemIntegration.Notices;
using Vellezo.Cent.DialogueSystemIntegration.Alterations;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    public class LuaExtraNotices: MonoBehaviour
    {
        [SerializeField]
        private NoticeBuffer noticeBuffer;

        [SerializeField]
        private ExtraNoticeSet extraNotices;

        [SerializeField]
        private AlterationOutputComposer outputComposer;

        private void OnEnable()
        {
            // The lambda only identifies which method to bind, and Lua scripts call it by the
            // quoted name.
            Lua.RegisterFunction("NoticeLackRestIncrement", this, SymbolExtensions.GetMethodInfo(() => NoticeLackRestIncrement()));
            Lua.RegisterFunction("NoticeHungerIncrement", this, SymbolExtensions.GetMethodInfo(() => NoticeHungerIncrement()));
            Lua.RegisterFunction("NoticeHungerPersist", this, SymbolExtensions.GetMethodInfo(() => NoticeHungerPersist()));
        }

        private void OnDisable()
        {
            Lua.UnregisterFunction("NoticeLackRestIncrement");
            Lua.UnregisterFunction("NoticeHungerIncrement");
            Lua.UnregisterFunction("NoticeHungerPersist");
        }

        private void NoticeLackRestIncrement()
        {
            AddNotice(extraNotices.LackRestIncrement);
        }

        private void NoticeHungerIncrement()
        {
            AddNotice(extraNotices.HungerIncrement);
        }

        private void NoticeHungerPersist()
        {
            AddNotice(extraNotices.HungerPersist);
        }

        /// <summary>
        /// Composing first means the buffer receives the prepared text rather than the raw entry
        /// from the notice set.
        /// </summary>
        private void AddNotice(string message)
        {
            string deliverableMessage = outputComposer.PrepareExistingMessage(message);
            noticeBuffer.AddPostNotice(deliverableMessage);
        }

        private void OnValidate()
        {
        }
    }
}
