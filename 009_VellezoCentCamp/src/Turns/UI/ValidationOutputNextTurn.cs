/*
 * Builds the localized list of reasons why the next turn is blocked, based on the last
 * NextTurnAllowed registered. Each false flag adds one message, and when every flag is true the
 * list is empty.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Localization;
using System.Collections.Generic;
using UnityEngine;


namespace Vellezo.Cent.Camp.Turns.UI
{
    public class ValidationOutputNextTurn : ValidationOutput
    {
        [SerializeField]
        LocalizableText mandatoryUnusedMessagePlayer;
        [SerializeField]
        LocalizableText mandatoryUnusedMessageTroop;
        [SerializeField]
        LocalizableText pendingIndividualMessage;
        [SerializeField]
        LocalizableText vacantPrincipalesMessage;
        [SerializeField]
        LocalizableText pendingHappeningMessage;
        [SerializeField]
        LocalizableText pendingBuildingMessage;
        [SerializeField]
        LocalizableText pendingForagingMessage;

        /// <summary>
        /// Null until RegisterStatus is called; GenerateMessages dereferences it without a check,
        /// so registration must come first, as NextTurnButton.SetAllowed does.
        /// </summary>
        private NextTurnAllowed allowedStatus;



        public void RegisterStatus(NextTurnAllowed allowedStatus)
        {
            this.allowedStatus = allowedStatus;
        }

        /// <summary>
        /// Messages are localized at each call, so a language switch shows up on the next
        /// generation. Their order differs from the flag declaration: the vacant principales
        /// message comes before the pending individual one.
        /// </summary>
        public override IReadOnlyCollection<string> GenerateMessages()
        {
            List<string> messages = new List<string>();

            // The player and troop mandatory-use checks come first, so those reasons head the
            // list.
            if (!allowedStatus.IsMandatoryUsedPlayer)
            {
                messages.Add(mandatoryUnusedMessagePlayer.GetLocalizedText());
            }

            if (!allowedStatus.IsMandatoryUsedTroop)
            {
                messages.Add(mandatoryUnusedMessageTroop.GetLocalizedText());
            }

            if (!allowedStatus.NoPrincipalesToAppoint)
            {
                messages.Add(vacantPrincipalesMessage.GetLocalizedText());
            }

            if (!allowedStatus.NoIndividualsPending)
            {
                messages.Add(pendingIndividualMessage.GetLocalizedText());
            }            

            if (!allowedStatus.NoPendingHappeningNarrative)
            {
                messages.Add(pendingHappeningMessage.GetLocalizedText());
            }

            if(!allowedStatus.NoPendingHappeningBuilding)
            {
                messages.Add(pendingBuildingMessage.GetLocalizedText());
            }

            if(!allowedStatus.NoPendingHappeningForaging)
            {
                messages.Add(pendingForagingMessage.GetLocalizedText());
            }

            return messages;
        }




        private void OnValidate()
        {

        }
    }
}
