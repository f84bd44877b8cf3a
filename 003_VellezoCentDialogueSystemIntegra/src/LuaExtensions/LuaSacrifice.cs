/*
 * Gives dialogue a Lua function, KeepVow, that asks the vow keeper to fulfil a pending vow. When a
 * sacrifice comes back, it queues three post notices in order: vow kept, the religion change by
 * its XP, and the money loss by its price.
 */
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.DialogueSystemIntegration.Alterations;
using Vellezo.Cent.DialogueSystemIntegration.Notices;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    public class LuaSacrifice : MonoBehaviour
    {
        [SerializeField]
        private VowKeeper vowKeeper;

        [Space]
        [SerializeField]
        private AlterationOutputComposer outputComposer;

        [SerializeField]
        private NoticeBuffer noticeBuffer;

        private void OnEnable()
        {
            Lua.RegisterFunction("KeepVow", this, SymbolExtensions.GetMethodInfo(() => KeepVow()));
        }

        private void OnDisable()
        {
            Lua.UnregisterFunction("KeepVow");
        }

        private void KeepVow()
        {
            // A null result means no sacrifice was returned, so the call queues no notices.
            PendingSacrifice sacrifice = vowKeeper.KeepVowIfPresent();

            if (sacrifice != null)
            {
                noticeBuffer.AddPostNotice(outputComposer.SacrificeVowKeptMessage());
                // The XP and price come from the returned sacrifice itself.
                noticeBuffer.AddPostNotice(outputComposer.ReligionAlterationMessage(sacrifice.ReligionXp));
                noticeBuffer.AddPostNotice(outputComposer.MoneyLossMessage(sacrifice.Price));
            }
        }

        void OnValidate()
        {
        }
    }
}
