/*
 * Handles the lead character being knocked out during dialogue. Every call passes the KO to a
 * century KO applier built from the current century data. When the dialogue must close, a curtain
 * is launched first and the rest waits for it. Once the curtain's block has launched, the handler
 * may declare the game lost, stops the conversation and tells the overseer the conversation ended,
 * which resumes the current context. It then retracts the curtain.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.UI;
using PixelCrushers.DialogueSystem;
using System;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Management
{
    /// <summary>
    /// For special dealing with KO characters during dialogue
    /// </summary>
    public class InDialogueKoHandler : MonoBehaviour
    {
        [SerializeField]
        private Curtain koCurtain;
        [SerializeField]
        private GameLostBroadcaster gameOverBroadcaster;
        [SerializeField]
        private GameContextOverseer contextOverseer;
        [SerializeField]
        private EntityAccessor entityAccessor;


        public void ManageLeadCharacterKo(Character koCharacter, bool closeDialogue)
        {
            if (closeDialogue)
            {
                // Subscribing before LaunchBlock ensures the completion is not missed. The handler
                // unsubscribes itself on its first call, so each close runs once.
                koCurtain.BlockLaunchCompleted += KoCurtain_BlockLaunched;
                koCurtain.LaunchBlock();
            }

            var centuryAccessor = entityAccessor.GetCenturyAccessor();
            var koApplier = new Cent.CharacterSuperstructure.Entities.CenturyKoApplier(centuryAccessor.GetCenturyPeople(), centuryAccessor.GetFallenPeople(), centuryAccessor.GetSize());
            koApplier.ApplyKoIfInCentury(koCharacter);
        }

        private void KoCurtain_BlockLaunched(object sender, EventArgs e)
        {
            koCurtain.BlockLaunchCompleted -= KoCurtain_BlockLaunched;

            if (entityAccessor.GetPlayerAccessor().GetCharacter().NonAbilityStats.Health.IsAlive == false)
            {
                // Raised before RegisterConversationEnd. The overseer's GameLost handler also
                // clears its in-conversation flag.
                gameOverBroadcaster.OnGameLost();
            }
            DialogueManager.StopConversation();
            contextOverseer.RegisterConversationEnd();
            koCurtain.RetractBlock();
        }

        void OnValidate()
        {
            // this only has anything to do if we need to subscribe from the editor for testing
        }
    }
}
